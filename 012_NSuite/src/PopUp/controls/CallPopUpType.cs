/*
 * Two-valued setting with implicit values 0 and 1, ImmediatelyShowDetail first.
 */
namespace NSuite.PopUp.controls
{
    public enum CallPopUpType
    {
        /// <summary>弹屏时直接显示详细信息</summary>
        ImmediatelyShowDetail,
        /// <summary>摘机后再显示详细信息</summary>
        AnswerToShowDetail
    }
}
