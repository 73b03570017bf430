/*
 * Plain data holder for one account: settable properties with no validation or logic, so unset
 * ints read 0, bools false and strings null. The System import is needed only for the DateTime in
 * LastRequest.
 */
using System;

namespace Launcher.Models
{
    public class UserAccount
    {
        public int UserID { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public int Cash { get; set; }

        public int CashFree { get; set; }

        public int VipExp { get; set; }

        public int VipLv { get; set; }

        public string CodeFriend { get; set; }

        public string Friend { get; set; }

        public bool IsExist { get; set; }

        /// <summary>
        /// TotalMoney, MoneyAvailable and MoneyFrozen are independent ints, and nothing here keeps
        /// any sum among them.
        /// </summary>
        public int TotalMoney { get; set; }

        public int MoneyAvailable { get; set; }

        public int MoneyFrozen { get; set; }

        public int VipReduction { get; set; }

        public string SellCode { get; set; }

        public bool IsSell { get; set; }

        public string TFA { get; set; }

        public bool IsTFA { get; set; }

        public string KeyTFA { get; set; }

        public int RateBuyGnb { get; set; }

        /// <summary>
        /// An unset LastRequest holds DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        public DateTime LastRequest { get; set; }

        public bool Nhanvongquay { get; set; }

        public bool Cache { get; set; }
    }
}
