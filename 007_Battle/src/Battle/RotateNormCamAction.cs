/*
 * Scene action that rotates the battle camera gradually to a target angle at a given speed, and
 * ends when the camera's rotate-finish callback raises the end event.
 */
using Battle;

namespace Battle
{
    public class RotateNormCamAction : SceneAction
    {
        public float destAngle = 0.0f;
        public float rotateSpeed = 0.0f;

        public RotateNormCamAction()
        {
        }

        protected override bool IsImmediateEnd()
        {
            return false;
        }

        private void onRotateFinish()
        {
            NotifyActionEventHappen(GetEndEvent());
        }

        protected override void onDoAction(BattleSceneSys battleSceneSys, BattleHudSys battleHudSys)
        {
            battleSceneSys.battleCamera.RotateCameraGradually(destAngle, rotateSpeed, new BattleCamera.RotateNormCamFinishDelegate(onRotateFinish));
        }
    }
}
