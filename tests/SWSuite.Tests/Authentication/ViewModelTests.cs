using Pelnelix.Authentication.ServiceWrapper.Localization;
using Pelnelix.Authentication.ServiceWrapper.ViewModel;
using Xunit;

namespace SWSuite.Tests.Authentication
{
    public class ViewModelTests
    {
        [Fact]
        public void LoginNeedsAnEMailAddress()
        {
            var vm = new LoginViewModel { UserName = "not an address" };
            Assert.True(vm.HasErrors);
            Assert.Equal(new[] { Locale.InvalidPersonalBusinessEMail }, vm.ErrorList);

            vm.UserName = "ann@example.com";
            Assert.False(vm.HasErrors);
            Assert.Empty(vm.ErrorList);
        }

        [Theory]
        [InlineData("", "", "InsertPassword")]
        [InlineData("abc123", "abc123", "PasswordIsWeak")]
        [InlineData("Abc123", "", "InsertRepeatPassword")]
        [InlineData("Abc123", "abc123", "PasswordAreNotEquals")]
        [InlineData("Abc123", "Abc123", null)]
        public void NewPasswordRules(string newPassword, string repeat, string expected)
        {
            var vm = new ChangePasswordViewModel { NewPassword = newPassword, NewPassword2 = repeat };
            vm.Validate();
            Assert.Equal(expected == null ? new string[0] : new[] { Locale.ResourceManager.GetString(expected) }, vm.ErrorList);
        }

        [Fact]
        public void PinMustNotBeBlank()
        {
            var vm = new InsertPINViewModel();
            vm.Validate();
            Assert.Equal(new[] { Locale.InsertPIN }, vm.ErrorList);

            vm.PIN = "123456";
            Assert.False(vm.HasErrors);
        }
    }
}
