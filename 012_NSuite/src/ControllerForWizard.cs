/*
 * Single shared controller for the shop setup wizard. It keeps the current EnumForWizard step
 * between ModifyPassword and ImportContact and opens one wizard window. NextStep and PrevStep move
 * the step by one enum value and raise StepChanged, or raise StepChangeFailed with a message at
 * either end. The window clears FormInstance when it closes. SetCurrentStepDefault resets the step
 * silently.
 */
using System;

namespace NSuite
{
    /// <summary>
    /// 开店向导的控制器: 记住当前步骤, 前后翻页, 显示向导窗口
    /// </summary>
    public class ControllerForWizard
    {
        #region static

        /// <summary>
        /// Created once when the class is first used. The private constructor prevents other
        /// instances.
        /// </summary>
        private static readonly ControllerForWizard m_Instance = new ControllerForWizard();

        public static ControllerForWizard Instance
        {
            get { return m_Instance; }
        }

        #endregion

        #region 委托与事件

        public delegate void ChangeStepEventHandler();
        public delegate void ChangeStepFailEventHandler(string info);

        /// <summary>当前步骤改变后</summary>
        public event ChangeStepEventHandler StepChanged;
        /// <summary>已在第一步或最后一步, 不能再翻页</summary>
        public event ChangeStepFailEventHandler StepChangeFailed;

        #endregion

        #region Members

        private const EnumForWizard FIRST_STEP = EnumForWizard.ModifyPassword;
        private const EnumForWizard LAST_STEP = EnumForWizard.ImportContact;

        /// <summary>
        /// New wizards start at the first step until NextStep or PrevStep moves it.
        /// </summary>
        private EnumForWizard m_CurrentStep = FIRST_STEP;
        private ViewForWizard m_FormInstance = null;

        #endregion

        private ControllerForWizard()
        {
        }

        public EnumForWizard CurrentStep
        {
            get { return m_CurrentStep; }
        }

        /// <summary>
        /// 当前打开的向导窗口; 向导关闭时由窗口自己置空
        /// </summary>
        public ViewForWizard FormInstance
        {
            get { return m_FormInstance; }
            set { m_FormInstance = value; }
        }

        public void NextStep()
        {
            // Relies on enum order, since ++ moves to the next underlying value.
            if (m_CurrentStep >= LAST_STEP)
            {
                OnStepChangeFailed("已经是最后一步");
                return;
            }
            m_CurrentStep++;
            OnStepChanged();
        }

        public void PrevStep()
        {
            if (m_CurrentStep <= FIRST_STEP)
            {
                OnStepChangeFailed("已经是第一步");
                return;
            }
            m_CurrentStep--;
            OnStepChanged();
        }

        /// <summary>
        /// 回到第一步(不触发事件), 下次打开的向导从头开始
        /// </summary>
        public void SetCurrentStepDefault()
        {
            // No StepChanged is raised, so an open wizard window is not redrawn by this call.
            m_CurrentStep = FIRST_STEP;
        }

        /// <summary>
        /// 显示向导窗口; 已打开时只是把它提到前面
        /// </summary>
        public void ShowForm()
        {
            // A closed, disposed window is replaced with a new one.
            if (m_FormInstance == null || m_FormInstance.IsDisposed)
                m_FormInstance = new ViewForWizard();
            m_FormInstance.Show();
            m_FormInstance.Activate();
        }

        private void OnStepChanged()
        {
            // Copying to a local keeps the handler from becoming null between the check and the
            // call.
            ChangeStepEventHandler handler = StepChanged;
            if (handler != null)
                handler();
        }

        private void OnStepChangeFailed(string info)
        {
            ChangeStepFailEventHandler handler = StepChangeFailed;
            if (handler != null)
                handler(info);
        }
    }
}
