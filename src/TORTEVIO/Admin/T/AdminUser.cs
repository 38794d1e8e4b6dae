/*
 * Carries one admin account's fields, each labelled with an HtmlText attribute. It exposes them by
 * name as strings and through one generated setter per property. GetString compares the key
 * against each property name in turn and formats the value by string concatenation.
 */
namespace TORTEVIO.Admin.T
{
    using Newtonsoft.Json.Linq;
    using TORTEVIO.Game;

    public class AdminUser
    {
        #region Data
        [TORTEVIO.VVAttribute.T.HtmlText("관리자 아이디")]
        /// <summary>
        /// 관리자 아이디
        /// </summary>
        public string AdminId { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("관리자 권한 수정", "관리자를 권한가 데이터를 수정할 수 있는가")]
        public bool CanAdminUserEdit { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("개발 데이터 수정", "개발 폴더의 리소스 데이터를 조작할 수 있는가?")]
        public bool CanModifyDevResourceData { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("자기 데이터 수정", "자신만 리소스 데이터를 조작할 수 있는가?")]
        public bool CanModifyMyResourceData { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("릴리즈 데이터 수정", "릴리즈 폴더의 리소스 데이터를 조작할 수 있는가?")]
        public bool CanMoveReleaseResourceDataToMaster { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("인증 기관", "유저 인증 가관(naver, google)")]
        public TORTEVIO.Admin.K.CertificationDepartment CertificationDepartment { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("닉네임")]
        public string NickName { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("비밀 빈호")]
        /// <summary>
        ///비밀 빈호
        /// </summary>
        public string Password { get; set; }


        [TORTEVIO.VVAttribute.T.HtmlText("유저 아이디", "유저(게임 플레이어 또는 기부자)의 아이디")]
        public string UserId { get; set; }
        #endregion

        /// <summary>
        /// The parameterless constructor leaves every string null, every bool false and the enum at
        /// its zero value.
        /// </summary>
        public AdminUser()
        {
        }

        public void SetByJson(JObject jObject)
        {
            foreach (var pair in jObject)
            {
                 var value = pair.Value;
            }
        }

        /// <summary>
        /// Concatenating with string.Empty turns a null string into an empty one, a bool into True
        /// or False, and the enum into its member name. A key that matches no property, including
        /// one with the wrong case, returns an empty string.
        /// </summary>
        public string GetString(string key)
        {
                 if (key == "AdminId") return this.AdminId + string.Empty;
            else if (key == "CanAdminUserEdit") return this.CanAdminUserEdit + string.Empty;
            else if (key == "CanModifyDevResourceData") return this.CanModifyDevResourceData + string.Empty;
            else if (key == "CanModifyMyResourceData") return this.CanModifyMyResourceData + string.Empty;
            else if (key == "CanMoveReleaseResourceDataToMaster") return this.CanMoveReleaseResourceDataToMaster + string.Empty;
            else if (key == "CertificationDepartment") return this.CertificationDepartment + string.Empty;
            else if (key == "NickName") return this.NickName + string.Empty;
            else if (key == "Password") return this.Password + string.Empty;
            else if (key == "UserId") return this.UserId + string.Empty;

            return string.Empty;
        }

        #region Generate
        /// <summary>
        /// One-line setters, one per property; each assigns its argument unchanged with no checks.
        /// </summary>
        public void SetAdminId(string rhs) { this.AdminId = rhs; }
        public void SetCanAdminUserEdit(bool rhs) { this.CanAdminUserEdit = rhs; }
        public void SetCanModifyDevResourceData(bool rhs) { this.CanModifyDevResourceData = rhs; }
        public void SetCanModifyMyResourceData(bool rhs) { this.CanModifyMyResourceData = rhs; }
        public void SetCanMoveReleaseResourceDataToMaster(bool rhs) { this.CanMoveReleaseResourceDataToMaster = rhs; }
        public void SetCertificationDepartment(TORTEVIO.Admin.K.CertificationDepartment rhs) { this.CertificationDepartment = rhs; }
        public void SetNickName(string rhs) { this.NickName = rhs; }
        public void SetPassword(string rhs) { this.Password = rhs; }
        public void SetUserId(string rhs) { this.UserId = rhs; }
        #endregion
    }
}
