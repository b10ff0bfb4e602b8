namespace Brivalin.Common
{
    /// <summary>
    /// Mutable holder of one user's identity, role, account and session details; every value is a
    /// string and no setter validates, so unset members stay null.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Backing fields start as null; only SessionId's setter does more than store the value.
        /// </summary>
        private string m_UserName;
        private string m_GroupName;
        private string m_ReferenceId;
        private string m_Password;
        private string m_SessionId;
        private string m_PwdEncrypted;
        private string m_PwdEncryptedType;
        private string m_Originalname;

        private string m_RoleName;
        private string m_RoleType;
        private string m_GALVEFENGroupType;

        /// <summary>
        /// Auto-properties with no backing logic; flag-like values such as SignStatus and IsBranch
        /// are also kept as text, so callers compare strings.
        /// </summary>
        public string Account { get; set; }
        public string AccountName { get; set; }
        public string AccountType { get; set; }
        public string SignStatus { get; set; }
        public string ParentCode { get; set; }
        public string ParentName { get; set; }
        public string MemberCode { get; set; }
        public string MemberName { get; set; }
        public string Topic { get; set; }
        public string ServerType { get; set; }
        public string ClientType { get; set; }
        public string Crossing_mode { get; set; }
        public string ParentType { get; set; }
        public string MemberType { get; set; }
        public string IsBranch { get; set; }
        public string BranchName { get; set; }
        public string BranchMainCcy { get; set; }

        public string GALVEFENGroupType
        {
            get { return m_GALVEFENGroupType; }
            set { m_GALVEFENGroupType = value; }
        }

        public string Originalname
        {
            get { return m_Originalname; }
            set { m_Originalname = value; }
        }

        //用户代码
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }

        //组合代码
        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }
        //SSO Setting
        //用户参考号
        public string ReferenceId
        {
            get { return m_ReferenceId; }
            set { m_ReferenceId = value; }
        }

        //用户密码
        public string Password
        {
            // Held apart from PwdEncrypted; setting either one leaves the other unchanged.
            get { return m_Password; }
            set { m_Password = value; }
        }

        //会话ID
        public string SessionId
        {
            get { return m_SessionId; }
            set
            {
                // Logs every assignment but masks the value: null or empty writes "SessionId:"
                // with nothing after it, while any other value, e.g. "abc", writes
                // "SessionId:******", so the id itself never reaches the log.
                LogHelper.Info(string.Format("SessionId:{0}", string.IsNullOrEmpty(value) ? string.Empty : "******"));
                // Stored only after the log call returns, so an exception from LogHelper.Info
                // leaves the previous SessionId in place.
                m_SessionId = value;
            }
        }

        //加密后的密码
        public string PwdEncrypted
        {
            get { return m_PwdEncrypted; }
            set { m_PwdEncrypted = value; }
        }

        //加密后的密码类型
        public string PwdEncryptedType
        {
            // Nothing ties this to PwdEncrypted; the two are set independently.
            get { return m_PwdEncryptedType; }
            set { m_PwdEncryptedType = value; }
        }

        //用户角色名
        public string RoleName
        {
            get { return m_RoleName; }
            set { m_RoleName = value; }
        }

        //用户角色类型
        public string RoleType
        {
            // Like RoleName, a free-form string with no check against any set of role types.
            get { return m_RoleType; }
            set { m_RoleType = value; }
        }
    }
}
