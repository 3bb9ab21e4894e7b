// Stand-in for the sign-in service, which is not rebuilt: it signs in the user that appSettings name.
namespace HomeTrading.Stubs
{
    using System;
    using System.Configuration;
    using System.Threading;

    /// <summary>
    /// Signs the user in on the calling thread.
    /// </summary>
    public static class SignInService
    {
        /// <summary>
        /// Puts the role and the EX card flags in the thread's named data slots and gives the user's name.
        /// </summary>
        public static string SignIn() {
            var settings = ConfigurationManager.AppSettings;
            Thread.SetData(Thread.GetNamedDataSlot("p_role"), settings["Role"] ?? "C");
            Thread.SetData(Thread.GetNamedDataSlot("SHOWEXCARD"), settings["ShowEXCard"] ?? "N");
            Thread.SetData(Thread.GetNamedDataSlot("ISCARDNINE"), settings["IsCardNine"] ?? "N");
            return settings["UserName"] ?? Environment.UserName;
        }
    }
}
