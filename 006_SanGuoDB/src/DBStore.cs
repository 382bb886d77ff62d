using ProtoBuf;
using UnityEngine;

namespace SanGuo.DB
{
    public partial class DBStore
    {
        /// <summary>
        /// Public field; stays null until assigned, so readers should check first.
        /// </summary>
        public byte[] dbBytes; 
    }

}
