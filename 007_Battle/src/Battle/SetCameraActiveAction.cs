/*
 * Scene action that sets one of two cameras active or inactive and ends at once. The battle camera
 * uses its own SetCameraActive, and the PvP init camera goes through the scene system.
 */
using Battle;

namespace Battle
{
    public class SetCameraActiveAction : SceneAction
    {
        public enum CameraType
        {
            PvpInitCamera = 0,
            BattleCamera = 1,
        }

        public CameraType cameraType = CameraType.PvpInitCamera;
        public bool active = false;

        public SetCameraActiveAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return true;
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            // Values outside the two enum members match no case and do nothing.
            switch (cameraType)
            {
                case CameraType.BattleCamera:
                    battleSceneSys.battleCamera.SetCameraActive(active);
                    break;
                case CameraType.PvpInitCamera:
                    battleSceneSys.SetPvpCameraActive(active);
                    break;
            }
        }
    }
}
