/*
 * Keeps the member detail form's working copy, currentData, in step with edits to the three
 * family-member blocks and the remarks box, and marks each edited field against the loaded
 * snapshot in originalData. Every handler first returns while Loading is set, then writes the
 * control's value into currentData and compares it with originalData. A difference paints the
 * control with Program.ColorMode's edited colour or shows a small change panel, and a match resets
 * the colour to Color.Empty. Birthday handlers rebuild the whole date through
 * GetBirthdayFamily01/02/03, which combine the year, month and day boxes under the Western
 * calendar or the Japanese era calendar chosen in the calendar-type combo. GetJoinDay builds the
 * join date from its own three boxes, using the Western format only.
 */
using System.Globalization;

namespace SolmeLor;

//会員情報詳細画面
public partial class FormMemberDetail : SolmeLor.CustomForm
{
    #region　基本情報イベント：textBoxNameRubiFamily01
    /// <summary>
    /// Copies the first family member's reading-name box into currentData on every text change and
    /// flags the box while it differs from the loaded value; string != is an ordinal comparison, so
    /// a change in character width or case alone counts as an edit.
    /// </summary>
    private void textBoxNameRubiFamily01_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            // Filling the controls from a loaded record also raises TextChanged, so returning here
            // stops that fill from overwriting currentData or colouring fields the user never
            // touched.
            return;
        }

        // currentData is written before the comparison, so it follows what the box shows even when
        // the colour later returns to normal.
        currentData.NameRubiFamily01 = textBoxNameRubiFamily01.Text;
        //現在入力されているデータと、オリジナルデータが一致しない
        if (textBoxNameRubiFamily01.Text != originalData.NameRubiFamily01)
        {
            textBoxNameRubiFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            // Typing the original text back clears the mark; Color.Empty lets the box take its
            // colour from its parent again instead of fixing a new colour.
            textBoxNameRubiFamily01.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：comboBoxRelationshipFamily01
    /// <summary>
    /// Maps the selected relationship text to an eRelationship value and shows a change panel
    /// rather than recolouring the combo.
    /// </summary>
    private void comboBoxRelationshipFamily01_SelectedIndexChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }


        // SelectedItem as string yields null when nothing is selected or the item is not a string;
        // null and any text outside the four cases match no branch, so currentData keeps its
        // previous relationship and the panel reflects that older value.
        switch (comboBoxRelationshipFamily01.SelectedItem as string)
        {
            case "子":
                currentData.RelationshipFamily01 = Membership.eRelationship.Children;
                break;
            case "配偶者":
                currentData.RelationshipFamily01 = Membership.eRelationship.Spouse;
                break;
            case "祖父母":
                currentData.RelationshipFamily01 = Membership.eRelationship.GrandParents;
                break;
            case "その他":
                currentData.RelationshipFamily01 = Membership.eRelationship.Others;
                break;
        }

        //現在入力されているデータと、オリジナルデータが一致しない
        if (currentData.RelationshipFamily01 != originalData.RelationshipFamily01)
        {
            // The panel stays visible until the selection maps back to the loaded relationship;
            // for example, moving from 子 to 配偶者 shows it, and moving back to 子 hides it.
            panelChangedRelationshipFamily01.Visible = true;
        }
        else
        {
            panelChangedRelationshipFamily01.Visible = false;
        }
    }
    #endregion

    #region　基本情報イベント：textBoxYearFamily01
    /// <summary>
    /// Rebuilds the first family member's birthday from all three boxes whenever the year changes;
    /// unlike the month and day handlers, it also decides whether the era change panel is shown.
    /// </summary>
    private void textBoxYearFamily01_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        //入力値が空の場合、≪IF式≫で省く
        if (textBoxYearFamily01.Text == string.Empty)
        {
            // An empty year leaves currentData.BirthdayFamily01 and the colours as they were, so
            // clearing the year does not store the MinValue that a failed parse would return.
            return;
        }

        // GetBirthdayFamily01 also reads the month and day boxes, so a year typed before the month
        // still yields MinValue; for example, year 1990 with an empty month pads the month to 00
        // and the parse fails.
        DateTime birthday = GetBirthdayFamily01();
        currentData.BirthdayFamily01 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily01)
        {
            textBoxYearFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxYearFamily01.ForeColor = Color.Empty;
        }

        // When the era combo is hidden, the panel is forced off even if the date differs, so the
        // era mark appears only beside a visible era selector.
        if (comboBoxEraFamily01.Visible)
        {
            panelChangedBirthdayEraFamily01.Visible = (birthday != originalData.BirthdayFamily01);
        }
        else
        {
            panelChangedBirthdayEraFamily01.Visible = false;
        }
    }
    #endregion


    #region　基本情報イベント：textBoxMonthFamily01
    /// <summary>
    /// Runs the same date rebuild as the year handler but has no empty-text check, so clearing the
    /// month stores the MinValue from the failed parse and marks the month box whenever the
    /// original birthday was a real date.
    /// </summary>
    private void textBoxMonthFamily01_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily01();
        currentData.BirthdayFamily01 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily01)
        {
            textBoxMonthFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxMonthFamily01.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxDayFamily01
    /// <summary>
    /// Day counterpart of the month handler; it recolours only the day box and leaves the year and
    /// month boxes with whatever colour their own last change set.
    /// </summary>
    private void textBoxDayFamily01_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily01();
        currentData.BirthdayFamily01 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily01)
        {
            textBoxDayFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxDayFamily01.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonWomanFamily01
    /// <summary>
    /// Windows Forms raises CheckedChanged on both the option being cleared and the option being
    /// set, so each gender handler acts only for the option that became checked and the group is
    /// stored once per choice.
    /// </summary>
    private void radioButtonWomanFamily01_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        // The Others starting value is never stored, because the unchecked path returns before
        // currentData is touched.
        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonWomanFamily01.Checked)
        {
            type = Membership.eGender.Woman;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily01 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily01)
        {
            // All three options are recoloured together so the group reads as one edited field,
            // whichever option was picked.
            radioButtonWomanFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily01.ForeColor = Color.Empty;
            radioButtonManFamily01.ForeColor = Color.Empty;
            radioButtonOthersFamily01.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonManFamily01
    /// <summary>
    /// Man option of the first family member: same only-when-checked flow as the woman handler,
    /// storing eGender.Man.
    /// </summary>
    private void radioButtonManFamily01_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonManFamily01.Checked)
        {
            type = Membership.eGender.Man;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily01 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily01)
        {
            radioButtonWomanFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily01.ForeColor = Color.Empty;
            radioButtonManFamily01.ForeColor = Color.Empty;
            radioButtonOthersFamily01.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonOthersFamily01
    /// <summary>
    /// Others option of the first family member: same only-when-checked flow, storing
    /// eGender.Others.
    /// </summary>
    private void radioButtonOthersFamily01_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonOthersFamily01.Checked)
        {
            type = Membership.eGender.Others;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily01 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily01)
        {
            radioButtonWomanFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily01.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily01.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily01.ForeColor = Color.Empty;
            radioButtonManFamily01.ForeColor = Color.Empty;
            radioButtonOthersFamily01.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxNameKanjiFamily02
    /// <summary>
    /// Kanji name box of the second family member, following the same copy-then-compare flow
    /// against originalData.NameKanjiFamily02.
    /// </summary>
    private void textBoxNameKanjiFamily02_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        currentData.NameKanjiFamily02 = textBoxNameKanjiFamily02.Text;
        //現在入力されているデータと、オリジナルデータが一致しない
        if (textBoxNameKanjiFamily02.Text != originalData.NameKanjiFamily02)
        {
            textBoxNameKanjiFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxNameKanjiFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxNameRubiFamily02
    /// <summary>
    /// Reading-name box of the second family member, compared against originalData.NameRubiFamily02
    /// with the same ordinal string check.
    /// </summary>
    private void textBoxNameRubiFamily02_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        currentData.NameRubiFamily02 = textBoxNameRubiFamily02.Text;
        //現在入力されているデータと、オリジナルデータが一致しない
        if (textBoxNameRubiFamily02.Text != originalData.NameRubiFamily02)
        {
            textBoxNameRubiFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxNameRubiFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：comboBoxRelationshipFamily02
    /// <summary>
    /// Relationship combo for the second family member; it uses the same text-to-enum mapping as
    /// the first member and its own change panel.
    /// </summary>
    private void comboBoxRelationshipFamily02_SelectedIndexChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }


        // Text outside the four cases, or no selection, leaves currentData.RelationshipFamily02 at
        // its previous value.
        switch (comboBoxRelationshipFamily02.SelectedItem as string)
        {
            case "子":
                currentData.RelationshipFamily02 = Membership.eRelationship.Children;
                break;
            case "配偶者":
                currentData.RelationshipFamily02 = Membership.eRelationship.Spouse;
                break;
            case "祖父母":
                currentData.RelationshipFamily02 = Membership.eRelationship.GrandParents;
                break;
            case "その他":
                currentData.RelationshipFamily02 = Membership.eRelationship.Others;
                break;
        }

        //現在入力されているデータと、オリジナルデータが一致しない
        if (currentData.RelationshipFamily02 != originalData.RelationshipFamily02)
        {
            panelChangedRelationshipFamily02.Visible = true;
        }
        else
        {
            panelChangedRelationshipFamily02.Visible = false;
        }
    }
    #endregion

    #region　基本情報イベント：textBoxYearFamily02
    /// <summary>
    /// Year handler for the second family member, built on GetBirthdayFamily02; an empty year
    /// returns without touching currentData or the colours.
    /// </summary>
    private void textBoxYearFamily02_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        //入力値が空の場合、≪IF式≫で省く
        if (textBoxYearFamily02.Text == string.Empty)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily02();
        currentData.BirthdayFamily02 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily02)
        {
            textBoxYearFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxYearFamily02.ForeColor = Color.Empty;
        }

        // The era change panel follows the era combo's visibility here as well and is forced off
        // while the combo is hidden.
        if (comboBoxEraFamily02.Visible)
        {
            panelChangedBirthdayEraFamily02.Visible = (birthday != originalData.BirthdayFamily02);
        }
        else
        {
            panelChangedBirthdayEraFamily02.Visible = false;
        }
    }
    #endregion


    #region　基本情報イベント：textBoxMonthFamily02
    /// <summary>
    /// Month handler for the second family member; with no empty check, an emptied month stores
    /// MinValue from the failed parse.
    /// </summary>
    private void textBoxMonthFamily02_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily02();
        currentData.BirthdayFamily02 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily02)
        {
            textBoxMonthFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxMonthFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxDayFamily02
    /// <summary>
    /// Day handler for the second family member; it recolours only the day box.
    /// </summary>
    private void textBoxDayFamily02_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily02();
        currentData.BirthdayFamily02 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily02)
        {
            textBoxDayFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxDayFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonWomanFamily02
    /// <summary>
    /// Gender options for the second family member follow the same only-when-checked rule and write
    /// currentData.GenderFamily02.
    /// </summary>
    private void radioButtonWomanFamily02_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonWomanFamily02.Checked)
        {
            type = Membership.eGender.Woman;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily02 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily02)
        {
            // Recolours every option of the second member's group, so the whole group shows as
            // edited.
            radioButtonWomanFamily02.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily02.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily02.ForeColor = Color.Empty;
            radioButtonManFamily02.ForeColor = Color.Empty;
            radioButtonOthersFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonManFamily02
    /// <summary>
    /// Man option of the second family member, storing eGender.Man only when it becomes checked.
    /// </summary>
    private void radioButtonManFamily02_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonManFamily02.Checked)
        {
            type = Membership.eGender.Man;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily02 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily02)
        {
            radioButtonWomanFamily02.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily02.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily02.ForeColor = Color.Empty;
            radioButtonManFamily02.ForeColor = Color.Empty;
            radioButtonOthersFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonOthersFamily02
    /// <summary>
    /// Others option of the second family member, storing eGender.Others only when it becomes
    /// checked.
    /// </summary>
    private void radioButtonOthersFamily02_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonOthersFamily02.Checked)
        {
            type = Membership.eGender.Others;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily02 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily02)
        {
            radioButtonWomanFamily02.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily02.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily02.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily02.ForeColor = Color.Empty;
            radioButtonManFamily02.ForeColor = Color.Empty;
            radioButtonOthersFamily02.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxNameKanjiFamily03
    /// <summary>
    /// The third family member's handlers repeat the same flows against the Family03 controls and
    /// fields; this one covers the kanji name.
    /// </summary>
    private void textBoxNameKanjiFamily03_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        currentData.NameKanjiFamily03 = textBoxNameKanjiFamily03.Text;
        //現在入力されているデータと、オリジナルデータが一致しない
        if (textBoxNameKanjiFamily03.Text != originalData.NameKanjiFamily03)
        {
            textBoxNameKanjiFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxNameKanjiFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxNameRubiFamily03
    /// <summary>
    /// Reading-name box of the third family member, compared against originalData.NameRubiFamily03.
    /// </summary>
    private void textBoxNameRubiFamily03_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        currentData.NameRubiFamily03 = textBoxNameRubiFamily03.Text;
        //現在入力されているデータと、オリジナルデータが一致しない
        if (textBoxNameRubiFamily03.Text != originalData.NameRubiFamily03)
        {
            textBoxNameRubiFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxNameRubiFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：comboBoxRelationshipFamily03
    /// <summary>
    /// Relationship combo for the third family member, mapped the same way and marked through
    /// panelChangedRelationshipFamily03.
    /// </summary>
    private void comboBoxRelationshipFamily03_SelectedIndexChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }


        // As for the other members, unmatched text or a null selection keeps the previous
        // relationship.
        switch (comboBoxRelationshipFamily03.SelectedItem as string)
        {
            case "子":
                currentData.RelationshipFamily03 = Membership.eRelationship.Children;
                break;
            case "配偶者":
                currentData.RelationshipFamily03 = Membership.eRelationship.Spouse;
                break;
            case "祖父母":
                currentData.RelationshipFamily03 = Membership.eRelationship.GrandParents;
                break;
            case "その他":
                currentData.RelationshipFamily03 = Membership.eRelationship.Others;
                break;
        }

        //現在入力されているデータと、オリジナルデータが一致しない
        if (currentData.RelationshipFamily03 != originalData.RelationshipFamily03)
        {
            panelChangedRelationshipFamily03.Visible = true;
        }
        else
        {
            panelChangedRelationshipFamily03.Visible = false;
        }
    }
    #endregion

    #region　基本情報イベント：textBoxYearFamily03
    /// <summary>
    /// Year handler for the third family member; an empty year is skipped so MinValue is not
    /// stored.
    /// </summary>
    private void textBoxYearFamily03_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        //入力値が空の場合、≪IF式≫で省く
        if (textBoxYearFamily03.Text == string.Empty)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily03();
        currentData.BirthdayFamily03 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily03)
        {
            textBoxYearFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxYearFamily03.ForeColor = Color.Empty;
        }

        // The third member's era change panel is likewise tied to its era combo's visibility.
        if (comboBoxEraFamily03.Visible)
        {
            panelChangedBirthdayEraFamily03.Visible = (birthday != originalData.BirthdayFamily03);
        }
        else
        {
            panelChangedBirthdayEraFamily03.Visible = false;
        }
    }
    #endregion


    #region　基本情報イベント：textBoxMonthFamily03
    /// <summary>
    /// Month handler for the third family member; an emptied month stores MinValue from the failed
    /// parse.
    /// </summary>
    private void textBoxMonthFamily03_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily03();
        currentData.BirthdayFamily03 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily03)
        {
            textBoxMonthFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxMonthFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：textBoxDayFamily03
    /// <summary>
    /// Day handler for the third family member; only the day box is recoloured.
    /// </summary>
    private void textBoxDayFamily03_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        DateTime birthday = GetBirthdayFamily03();
        currentData.BirthdayFamily03 = birthday;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (birthday != originalData.BirthdayFamily03)
        {
            textBoxDayFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxDayFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonWomanFamily03
    /// <summary>
    /// Woman option of the third family member; the unchecked side of the change returns early.
    /// </summary>
    private void radioButtonWomanFamily03_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonWomanFamily03.Checked)
        {
            type = Membership.eGender.Woman;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily03 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily03)
        {
            radioButtonWomanFamily03.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily03.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily03.ForeColor = Color.Empty;
            radioButtonManFamily03.ForeColor = Color.Empty;
            radioButtonOthersFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonManFamily03
    /// <summary>
    /// Man option of the third family member, stored only when it becomes checked.
    /// </summary>
    private void radioButtonManFamily03_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonManFamily03.Checked)
        {
            type = Membership.eGender.Man;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily03 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily03)
        {
            radioButtonWomanFamily03.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily03.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily03.ForeColor = Color.Empty;
            radioButtonManFamily03.ForeColor = Color.Empty;
            radioButtonOthersFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　基本情報イベント：radioButtonOthersFamily03
    /// <summary>
    /// Others option of the third family member, stored only when it becomes checked.
    /// </summary>
    private void radioButtonOthersFamily03_CheckedChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        Membership.eGender type = Membership.eGender.Others;
        if (radioButtonOthersFamily03.Checked)
        {
            type = Membership.eGender.Others;
        }
        else
        {
            //ラジオボタンのChecked=trueとなった際のみ処理する
            return;
        }

        currentData.GenderFamily03 = type;

        //現在入力されているデータと、オリジナルデータが一致しない
        if (type != originalData.GenderFamily03)
        {
            radioButtonWomanFamily03.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonManFamily03.ForeColor = Program.ColorMode.GetEditedColor();
            radioButtonOthersFamily03.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            radioButtonWomanFamily03.ForeColor = Color.Empty;
            radioButtonManFamily03.ForeColor = Color.Empty;
            radioButtonOthersFamily03.ForeColor = Color.Empty;
        }

    }
    #endregion


    #region　その他情報イベント：textBoxBiko
    /// <summary>
    /// Remarks box: copies its text into currentData.Biko and colours the box while it differs from
    /// the loaded remarks.
    /// </summary>
    private void textBoxBiko_TextChanged(object sender, EventArgs e)
    {
        //会員情報が読み込み中はスルー
        if (Loading)
        {
            return;
        }

        currentData.Biko = textBoxBiko.Text;
        //現在入力されているデータと、オリジナルデータが一致しない
        if (textBoxBiko.Text != originalData.Biko)
        {
            textBoxBiko.ForeColor = Program.ColorMode.GetEditedColor();
        }
        else
        {
            textBoxBiko.ForeColor = Color.Empty;
        }

    }
    #endregion


    /// <summary>
    /// 加入日（西暦）を取得する
    /// </summary>
    private DateTime GetJoinDay()
    {
        //日付を保存する変数
        DateTime date = DateTime.MinValue;
        //年を取得する
        string year = textBoxJoinYear.Text.PadLeft(4, '0');
        //月を取得する
        string month = textBoxJoinMonth.Text.PadLeft(2, '0');
        //日を取得する
        string day = textBoxJoinDay.Text.PadLeft(2, '0');
        //日付の設定
        DateTime.TryParseExact($"{year}/{month}/{day}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        // Each part is zero-padded to fit the fixed yyyy/MM/dd pattern, so month 4 becomes 04 and
        // day 9 becomes 09; a blank or out-of-range part makes TryParseExact fail and set date to
        // DateTime.MinValue. PadLeft only adds digits, so a two-digit year such as 85 becomes 0085
        // and is read as year 85.
        return date;
    }

    /// <summary>
    /// 顧客１の生年月日（西暦）を取得する
    /// </summary>
    private DateTime GetBirthdayFamily01()
    {
        //テキストボックスの値から生年月日を取得する
        var calendarType = comboBoxCalendarTypeFamily01.SelectedItem?.ToString() ?? "西暦";
        //日付を保存する変数
        DateTime date = DateTime.MinValue;
        // A null SelectedItem falls back to 西暦 through ??, so with no calendar type chosen the
        // boxes are read as a Western date; any other selected text takes the era branch.
        if (calendarType == "西暦")
        {
            //年を取得する
            string year = textBoxYearFamily01.Text.PadLeft(4, '0');
            //月を取得する
            string month = textBoxMonthFamily01.Text.PadLeft(2, '0');
            //日を取得する
            string day = textBoxDayFamily01.Text.PadLeft(2, '0');
            //日付の設定
            if (DateTime.TryParseExact($"{year}/{month}/{day}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                //成功の場合、なにもしない
            }
        }
        else
        {
            JapaneseCalendar cal = new JapaneseCalendar();
            CultureInfo ci = new CultureInfo("ja-JP");
            // Giving the ja-JP culture a JapaneseCalendar lets the gg specifier match era names
            // and makes yy count years within that era rather than Gregorian years.
            ci.DateTimeFormat.Calendar = cal;
            //元号を取得する
            if (comboBoxEraFamily01.SelectedItem is not null)
            {
                // The era text comes straight from the combo item, so it must be an era name the
                // ja-JP culture recognises for gg to match. The year is padded to two digits only,
                // because yy is an era year, so 5 becomes 05. With no era selected, the branch is
                // skipped and MinValue is returned.
                string era = comboBoxEraFamily01.SelectedItem.ToString();
                //年を取得する
                string year = textBoxYearFamily01.Text.PadLeft(2, '0');
                //月を取得する
                string month = textBoxMonthFamily01.Text.PadLeft(2, '0');
                //日を取得する
                string day = textBoxDayFamily01.Text.PadLeft(2, '0');
                //日付の設定
                DateTime.TryParseExact($"{era}{year}年{month}月{day}日", "ggyy年MM月dd日", ci, DateTimeStyles.None, out date);
            }
        }
        // A DateTime carries no calendar, so both branches return a Gregorian value that compares
        // directly with originalData.BirthdayFamily01; an incomplete or invalid entry comes back
        // as MinValue.
        return date;
    }

    /// <summary>
    /// 顧客２の生年月日（西暦）を取得する
    /// </summary>
    private DateTime GetBirthdayFamily02()
    {
        //テキストボックスの値から生年月日を取得する
        var calendarType = comboBoxCalendarTypeFamily02.SelectedItem?.ToString() ?? "西暦";
        //日付を保存する変数
        DateTime date = DateTime.MinValue;
        // Same calendar-type fallback as the first member: a null selection is read as 西暦.
        if (calendarType == "西暦")
        {
            //年を取得する
            string year = textBoxYearFamily02.Text.PadLeft(4, '0');
            //月を取得する
            string month = textBoxMonthFamily02.Text.PadLeft(2, '0');
            //日を取得する
            string day = textBoxDayFamily02.Text.PadLeft(2, '0');
            //日付の設定
            if (DateTime.TryParseExact($"{year}/{month}/{day}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                //成功の場合、なにもしない
            }
        }
        else
        {
            JapaneseCalendar cal = new JapaneseCalendar();
            CultureInfo ci = new CultureInfo("ja-JP");
            // The Japanese calendar is attached to the culture before parsing so the era pattern
            // resolves for the second member's date.
            ci.DateTimeFormat.Calendar = cal;
            //元号を取得する
            if (comboBoxEraFamily02.SelectedItem is not null)
            {
                // No era selection skips the parse, and the second member's birthday comes back as
                // MinValue.
                string era = comboBoxEraFamily02.SelectedItem.ToString();
                //年を取得する
                string year = textBoxYearFamily02.Text.PadLeft(2, '0');
                //月を取得する
                string month = textBoxMonthFamily02.Text.PadLeft(2, '0');
                //日を取得する
                string day = textBoxDayFamily02.Text.PadLeft(2, '0');
                //日付の設定
                DateTime.TryParseExact($"{era}{year}年{month}月{day}日", "ggyy年MM月dd日", ci, DateTimeStyles.None, out date);
            }
        }
        // Returns a Gregorian value for comparison with originalData.BirthdayFamily02, or MinValue
        // when parsing failed.
        return date;
    }

    /// <summary>
    /// 顧客３の生年月日（西暦）を取得する
    /// </summary>
    private DateTime GetBirthdayFamily03()
    {
        //テキストボックスの値から生年月日を取得する
        var calendarType = comboBoxCalendarTypeFamily03.SelectedItem?.ToString() ?? "西暦";
        //日付を保存する変数
        DateTime date = DateTime.MinValue;
        // Same calendar-type fallback for the third member: a null selection is read as 西暦.
        if (calendarType == "西暦")
        {
            //年を取得する
            string year = textBoxYearFamily03.Text.PadLeft(4, '0');
            //月を取得する
            string month = textBoxMonthFamily03.Text.PadLeft(2, '0');
            //日を取得する
            string day = textBoxDayFamily03.Text.PadLeft(2, '0');
            //日付の設定
            if (DateTime.TryParseExact($"{year}/{month}/{day}", "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                //成功の場合、なにもしない
            }
        }
        else
        {
            JapaneseCalendar cal = new JapaneseCalendar();
            CultureInfo ci = new CultureInfo("ja-JP");
            // The Japanese calendar is attached to the culture before parsing so the era pattern
            // resolves for the third member's date.
            ci.DateTimeFormat.Calendar = cal;
            //元号を取得する
            if (comboBoxEraFamily03.SelectedItem is not null)
            {
                // No era selection skips the parse, and the third member's birthday comes back as
                // MinValue.
                string era = comboBoxEraFamily03.SelectedItem.ToString();
                //年を取得する
                string year = textBoxYearFamily03.Text.PadLeft(2, '0');
                //月を取得する
                string month = textBoxMonthFamily03.Text.PadLeft(2, '0');
                //日を取得する
                string day = textBoxDayFamily03.Text.PadLeft(2, '0');
                //日付の設定
                DateTime.TryParseExact($"{era}{year}年{month}月{day}日", "ggyy年MM月dd日", ci, DateTimeStyles.None, out date);
            }
        }
        // Returns a Gregorian value for comparison with originalData.BirthdayFamily03, or MinValue
        // when parsing failed.
        return date;
    }
}
