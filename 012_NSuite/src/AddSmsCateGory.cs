namespace NSuite
{
    /// <summary>
    /// 旧版短信模板设置窗口中新建模板分类的对话框，与 ViewForEditSMSTemplateGroup 相同：
    /// ShowDialog 返回 OK 时 CategoryText 为新分类名称。
    /// </summary>
    public class AddSmsCateGory : ViewForEditSMSTemplateGroup
    {
    }
}
