namespace Hotfix.xGame.Battle
{
    /// <summary>
    /// How ParabolicTrack solves its launch.
    /// </summary>
    public enum EParabolicType
    {
        Parab_InitVelocity,
        Parab_TargetPoint,
        Parab_PeakPoint,
        Parab_PeakAndTargetPoint,
    }

    /// <summary>
    /// What ParabolicTrack does when x crosses a stage border.
    /// </summary>
    public enum EBoarderEvent
    {
        BorderEvt_Die,
        BorderEvt_Drop,
        BorderEvt_Bound,
    }
}
