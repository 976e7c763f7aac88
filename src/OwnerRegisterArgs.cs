using System;

namespace SolmeLor {
    /// <summary>
    /// オーナー登録が要求された場合のイベント引数
    /// </summary>
    public class OwnerRegisterArgs : EventArgs
    {
        /// <summary>
        /// 連携登録を要求する場合はTRUE
        /// </summary>
        public bool reqOwnerRegister;

        /// <summary>
        /// いずれのフォームから来たかを格納
        /// </summary>
        public FormKind fromForm;

    }
}
