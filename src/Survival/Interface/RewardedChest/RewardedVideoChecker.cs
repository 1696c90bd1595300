/*
 * Singleton flag raised by VideoHasShown and never lowered by this class; the tests reset it by
 * hand.
 */
namespace Survival.Interface.RewardedChest
{
    public class RewardedVideoChecker
    {
        public static readonly RewardedVideoChecker Instance = new RewardedVideoChecker();

        public bool isVideoShown = false;

        public void VideoHasShown()
        {
            isVideoShown = true;
        }
    }
}
