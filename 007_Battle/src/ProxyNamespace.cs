// The data-center proxies (GameLobbyProxy, GameServerProxy, FBShareProxy) are declared in
// SanGuo.DataCenter.Proxy but used by name everywhere in the client.
global using SanGuo.DataCenter.Proxy;
