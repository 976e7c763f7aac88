/*
 * Resets the per-field change markers on the form. Text boxes, the card ID label and radio buttons
 * get their foreground color reset to the default. The small panels beside the rank, relationship,
 * birthday calendar type and era inputs are hidden. The same reset is repeated for the main person
 * and each of the three family slots. The file also holds the form's Dispose override, which
 * releases the designer component container before the base form cleans up.
 */
using Microsoft.EntityFrameworkCore;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Timer = System.Windows.Forms.Timer;


namespace SolmeLor
{
    public partial class FormMemberDetail : CustomForm
    {
        #region 更新後変化プロパティ
        /// <summary>
        /// 入力の変化表示をクリアするメソッド
        /// </summary>
        private void ClearChangeIndicators()
        {

            // The rank input is marked by showing a separate panel rather than by recoloring, so
            // hiding that panel is what clears its marker.
            panelChangednumericUpDownRank.Visible = false;
            // Color.Empty is the WinForms "unset" value, so each control's ForeColor falls back to
            // its parent's color instead of being pinned to a fixed one.
            labelCardIdBuffer.ForeColor = System.Drawing.Color.Empty;
            textBoxNameKanji.ForeColor = System.Drawing.Color.Empty;
            textBoxNameRubi.ForeColor = System.Drawing.Color.Empty;
            textBoxPhoneNumber.ForeColor = System.Drawing.Color.Empty;
            textBoxEmail.ForeColor = System.Drawing.Color.Empty;
            textBoxPostalCode.ForeColor = System.Drawing.Color.Empty;
            textBoxResidence.ForeColor = System.Drawing.Color.Empty;
            textBoxYear.ForeColor = System.Drawing.Color.Empty;
            textBoxMonth.ForeColor = System.Drawing.Color.Empty;
            textBoxDay.ForeColor = System.Drawing.Color.Empty;
            // All three gender radio buttons are reset, since any one of them may have been the
            // one highlighted.
            radioButtonWoman.ForeColor = System.Drawing.Color.Empty;
            radioButtonMan.ForeColor = System.Drawing.Color.Empty;
            radioButtonOthers.ForeColor = System.Drawing.Color.Empty;
            textBoxJoinYear.ForeColor = System.Drawing.Color.Empty;
            textBoxJoinMonth.ForeColor = System.Drawing.Color.Empty;
            textBoxJoinDay.ForeColor = System.Drawing.Color.Empty;
            textBoxBiko.ForeColor = System.Drawing.Color.Empty;

            // Each family slot gets the same block of resets, and the slots are listed one by one,
            // so a new slot must get its own block here or its markers stay visible.
            textBoxNameKanjiFamily01.ForeColor = System.Drawing.Color.Empty;
            textBoxNameRubiFamily01.ForeColor = System.Drawing.Color.Empty;
            panelChangedRelationshipFamily01.Visible = false;
            textBoxYearFamily01.ForeColor = System.Drawing.Color.Empty;
            textBoxMonthFamily01.ForeColor = System.Drawing.Color.Empty;
            textBoxDayFamily01.ForeColor = System.Drawing.Color.Empty;
            radioButtonWomanFamily01.ForeColor = System.Drawing.Color.Empty;
            radioButtonManFamily01.ForeColor = System.Drawing.Color.Empty;
            radioButtonOthersFamily01.ForeColor = System.Drawing.Color.Empty;

            textBoxNameKanjiFamily02.ForeColor = System.Drawing.Color.Empty;
            textBoxNameRubiFamily02.ForeColor = System.Drawing.Color.Empty;
            panelChangedRelationshipFamily02.Visible = false;
            textBoxYearFamily02.ForeColor = System.Drawing.Color.Empty;
            textBoxMonthFamily02.ForeColor = System.Drawing.Color.Empty;
            textBoxDayFamily02.ForeColor = System.Drawing.Color.Empty;
            radioButtonWomanFamily02.ForeColor = System.Drawing.Color.Empty;
            radioButtonManFamily02.ForeColor = System.Drawing.Color.Empty;
            radioButtonOthersFamily02.ForeColor = System.Drawing.Color.Empty;

            textBoxNameKanjiFamily03.ForeColor = System.Drawing.Color.Empty;
            textBoxNameRubiFamily03.ForeColor = System.Drawing.Color.Empty;
            panelChangedRelationshipFamily03.Visible = false;
            textBoxYearFamily03.ForeColor = System.Drawing.Color.Empty;
            textBoxMonthFamily03.ForeColor = System.Drawing.Color.Empty;
            textBoxDayFamily03.ForeColor = System.Drawing.Color.Empty;
            radioButtonWomanFamily03.ForeColor = System.Drawing.Color.Empty;
            radioButtonManFamily03.ForeColor = System.Drawing.Color.Empty;
            radioButtonOthersFamily03.ForeColor = System.Drawing.Color.Empty;

            // The birthday calendar type and era markers are panels, like rank and relationship,
            // so they are hidden for every family slot and for the main person.
            panelChangedBirthdayCalendarTypeFamily01.Visible = false;
            panelChangedBirthdayEraFamily01.Visible = false;
            panelChangedBirthdayCalendarTypeFamily02.Visible = false;
            panelChangedBirthdayEraFamily02.Visible = false;
            panelChangedBirthdayCalendarTypeFamily03.Visible = false;
            panelChangedBirthdayEraFamily03.Visible = false;
            panelChangedBirthdayCalendarType.Visible = false;
            panelChangedBirthdayEra.Visible = false;
        }
        #endregion

        /// <summary>
        /// 必要なリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components. When disposing is
            // false, only the base cleanup below runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the form's own resources are
            // still released.
            base.Dispose(disposing);
        }
    }
}
