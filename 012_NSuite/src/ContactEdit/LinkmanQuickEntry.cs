namespace NSuite.ContactEdit
{
    //定义一个增加联系人时的委托
    public delegate void DataChangedHandler(object sender, object param);
}
