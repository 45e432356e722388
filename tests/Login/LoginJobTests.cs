using System;
using System.Collections.Generic;
using NSuite.Login;
using Xunit;

namespace Tests.Login
{
    [Collection("NSuiteLogin")]
    public class LoginJobTests
    {
        [Fact]
        public void Probe()
        {
            Assert.Null(LoginStandIn.Login("02088880001", "123456"));
            List<string> st = new List<string>();
            LoginService.Instance.LoginStatusChanged += s => st.Add(s);
            LoginService.Instance.PhoneSpecifying += s => LoginStandIn.PickPhone(0);
            bool ok = LoginService.Instance.ReLogin();
            Assert.True(ok, string.Join("|", st));
        }
    }
}
