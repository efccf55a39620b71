/*
 * Produces a fixed two-part Italian paper form: an authorization to process personal data,
 * followed by an informed consent to integrated dyslipidemia management. The form is written as a
 * SpreadsheetML workbook to a path the user picks. The click handler first makes sure a folder
 * exists under the user's documents and then asks for a target file. Only after the dialog is
 * confirmed does it register named styles, lay out one eight-column worksheet, append rows in
 * reading order and save. Cells name their style by a string ID, so each ID used must match a name
 * given to Styles.Add.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Microsoft.Win32;
using CarlosAg.ExcelXmlWriter;

#endregion

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Interaction logic for FollowUp.xaml
    /// </summary>
    public partial class FollowUp : Window
    {
        /// <summary>
        /// Builds the consent form as a SpreadsheetML workbook and saves it where the user chooses.
        /// Nothing is written if the dialog is cancelled. Any exception thrown here is caught below
        /// and its message is shown; no file may have been written.
        /// </summary>
        private void menuItemConsensoInExcel_Click(object sender, RoutedEventArgs e)
        {
            // The try covers folder creation and the dialog as well as building and saving. If the
            // folder cannot be created, the warning box appears and no dialog opens.
            try
            {
                #region Propositions

                // SpecialFolder.Personal resolves to the current user's documents folder. The
                // nested folder below is created inside it.
                DirectoryInfo di = new DirectoryInfo(
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // CreateSubdirectory creates both nested levels in one call and returns the
                // existing folder instead of throwing when it is already there, so repeated clicks
                // do not fail at this step. The doubled backslash is the C# escape for a single
                // path separator.
                di.CreateSubdirectory("belraRio\\QuickDislipidemie 2");

                // This is the Microsoft.Win32 dialog. Its ShowDialog returns a nullable bool
                // rather than a DialogResult, which is why the test below reads .Value.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The filter string has the form "label|pattern". With a single entry, only .xml
                // files are listed, which matches the SpreadsheetML XML that Save writes.
                saveFileDialog.Filter = "Consenso G.I. e Tratt. dati (*.xml)|*.xml";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal);
                // This is only the suggested name. The user may edit it, and whatever path is
                // confirmed is read back from FileName when the workbook is saved.
                saveFileDialog.FileName = "ConsensoGI Dislipidemie.xml";

                #endregion

                // ShowDialog returns true only when the user confirms a path. On cancel it returns
                // false, so no styles, rows or file are produced.
                if (saveFileDialog.ShowDialog().Value)
                {
                    #region Propositions

                    // The whole workbook is kept in memory. Nothing reaches the disk until the
                    // single Save call at the end.
                    Workbook book = new Workbook();
                    WorksheetStyle stileTitolo, stileSottotitolo, stilePeriodi, stilePagina2Bold, stilePagina2,
                        stileNote, stileInformazioni, stilePagina3Titolo, stilePagina3Corpo, stilePagina3Left, stileLeft,
                                stileEsami3Mesi, stileEsami6Mesi, stileEsami1Anno, stileEsami2Anni, stileEsamiGrigio;
                    Worksheet sheet;
                    WorksheetRow row;
                    WorksheetCell cell;

                    #endregion

                    #region Creazione degli stili

                    #region Stile Titolo

                    // Styles.Add registers a style under the given ID and returns it, so the
                    // settings below change the registered style in place. The ID string, not the
                    // variable, is what a cell later puts in StyleID.
                    stileTitolo = book.Styles.Add("StileTitolo");
                    stileTitolo.Font.FontName = "Tahoma";
                    stileTitolo.Font.Size = 14;
                    stileTitolo.Font.Bold = true;
                    stileTitolo.Alignment.Horizontal = StyleHorizontalAlignment.Left;

                    #endregion

                    #region Stile Sottotitolo

                    stileSottotitolo = book.Styles.Add("StileSottotitolo");
                    stileSottotitolo.Font.FontName = "Tahoma";
                    stileSottotitolo.Font.Size = 11;
                    stileSottotitolo.Font.Bold = true;
                    stileSottotitolo.Font.Italic = true;
                    stileSottotitolo.Alignment.Horizontal = StyleHorizontalAlignment.Left;

                    #endregion

                    #region Stile Periodi

                    // White bold text on a black fill, centred, wrapped and boxed on all four
                    // sides. The Solid pattern is what makes the interior colour actually fill the
                    // cell.
                    stilePeriodi = book.Styles.Add("StilePeriodi");
                    stilePeriodi.Font.FontName = "Tahoma";
                    stilePeriodi.Font.Size = 9;
                    stilePeriodi.Font.Bold = true;
                    stilePeriodi.Font.Color = "White";
                    stilePeriodi.Interior.Color = "Black";
                    stilePeriodi.Interior.Pattern = StyleInteriorPattern.Solid;
                    stilePeriodi.Alignment.WrapText = true;
                    stilePeriodi.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    stilePeriodi.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    stilePeriodi.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    stilePeriodi.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    stilePeriodi.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    #endregion

                    #region Stile Pagina2Bold

                    // This style and StilePagina2 below differ only in Bold. All four borders are
                    // NotSet, so no lines are drawn around cells that use either one.
                    stilePagina2Bold = book.Styles.Add("StilePagina2Bold");
                    stilePagina2Bold.Font.FontName = "Tahoma";
                    stilePagina2Bold.Font.Size = 10;
                    stilePagina2Bold.Font.Bold = true;
                    stilePagina2Bold.Alignment.WrapText = false;
                    stilePagina2Bold.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    stilePagina2Bold.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stilePagina2Bold.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stilePagina2Bold.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stilePagina2Bold.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Pagina2

                    stilePagina2 = book.Styles.Add("StilePagina2");
                    stilePagina2.Font.FontName = "Tahoma";
                    stilePagina2.Font.Size = 10;
                    stilePagina2.Font.Bold = false;
                    stilePagina2.Alignment.WrapText = false;
                    stilePagina2.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    stilePagina2.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stilePagina2.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stilePagina2.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stilePagina2.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Note

                    // Unlike the Pagina2 styles, this one wraps text and aligns it to the top. A
                    // long note therefore starts at the top edge of a tall cell instead of sitting
                    // at the bottom.
                    stileNote = book.Styles.Add("StileNote");
                    stileNote.Font.FontName = "Tahoma";
                    stileNote.Font.Size = 10;
                    stileNote.Font.Bold = false;
                    stileNote.Alignment.WrapText = true;
                    stileNote.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    stileNote.Alignment.Vertical = StyleVerticalAlignment.Top;
                    stileNote.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stileNote.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stileNote.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stileNote.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Informazioni

                    // The settings match StilePagina2 but are kept under a separate ID, so either
                    // style can later be changed without affecting the other.
                    stileInformazioni = book.Styles.Add("StileInformazioni");
                    stileInformazioni.Font.FontName = "Tahoma";
                    stileInformazioni.Font.Size = 10;
                    stileInformazioni.Font.Bold = false;
                    stileInformazioni.Alignment.WrapText = false;
                    stileInformazioni.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    stileInformazioni.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stileInformazioni.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stileInformazioni.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stileInformazioni.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Pagina3Titolo

                    // Bold and centred across the merged width. It is used below for the heading
                    // rows of both parts of the form.
                    stilePagina3Titolo = book.Styles.Add("StilePagina3Titolo");
                    stilePagina3Titolo.Font.FontName = "Tahoma";
                    stilePagina3Titolo.Font.Size = 10;
                    stilePagina3Titolo.Font.Bold = true;
                    stilePagina3Titolo.Alignment.WrapText = false;
                    stilePagina3Titolo.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    stilePagina3Titolo.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stilePagina3Titolo.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stilePagina3Titolo.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stilePagina3Titolo.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Pagina3Corpo

                    // JustifyDistributed spreads each row's words across the full merged width.
                    // Wrapping is off, so each row stays on one printed line and the line breaks
                    // written into the strings below are kept.
                    stilePagina3Corpo = book.Styles.Add("StilePagina3Corpo");
                    stilePagina3Corpo.Font.FontName = "Tahoma";
                    stilePagina3Corpo.Font.Size = 10;
                    stilePagina3Corpo.Font.Bold = false;
                    stilePagina3Corpo.Alignment.WrapText = false;
                    stilePagina3Corpo.Alignment.Horizontal = StyleHorizontalAlignment.JustifyDistributed;
                    stilePagina3Corpo.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stilePagina3Corpo.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stilePagina3Corpo.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stilePagina3Corpo.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Pagina3Left

                    // This style is the same as StilePagina3Corpo except for left alignment. It is
                    // used for the short final line of each paragraph, which distributed
                    // justification would otherwise stretch across all 450 points.
                    stilePagina3Left = book.Styles.Add("StilePagina3Left");
                    stilePagina3Left.Font.FontName = "Tahoma";
                    stilePagina3Left.Font.Size = 10;
                    stilePagina3Left.Font.Bold = false;
                    stilePagina3Left.Alignment.WrapText = false;
                    stilePagina3Left.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    stilePagina3Left.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    stilePagina3Left.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    stilePagina3Left.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    stilePagina3Left.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    #endregion

                    #region Stile Left

                    // A 9 pt wrapped left-aligned cell with continuous borders on every side,
                    // which gives a boxed table-cell look.
                    stileLeft = book.Styles.Add("StileLeft");
                    stileLeft.Font.FontName = "Tahoma";
                    stileLeft.Font.Size = 9;
                    stileLeft.Alignment.WrapText = true;
                    stileLeft.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    stileLeft.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    stileLeft.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    stileLeft.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    stileLeft.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    #endregion

                    #region Stile Esami3Mesi

                    // The four Esami styles that start here carry identical settings. Separate IDs
                    // let each period's cells be restyled on their own.
                    stileEsami3Mesi = book.Styles.Add("StileEsami3Mesi");
                    stileEsami3Mesi.Font.FontName = "Tahoma";
                    stileEsami3Mesi.Font.Size = 9;
                    stileEsami3Mesi.Alignment.WrapText = true;
                    stileEsami3Mesi.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    stileEsami3Mesi.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    stileEsami3Mesi.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    stileEsami3Mesi.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    stileEsami3Mesi.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    #endregion

                    #region Stile Esami6Mesi

                    stileEsami6Mesi = book.Styles.Add("StileEsami6Mesi");
                    stileEsami6Mesi.Font.FontName = "Tahoma";
                    stileEsami6Mesi.Font.Size = 9;
                    stileEsami6Mesi.Alignment.WrapText = true;
                    stileEsami6Mesi.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    stileEsami6Mesi.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    stileEsami6Mesi.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    stileEsami6Mesi.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    stileEsami6Mesi.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    #endregion

                    #region Stile Esami1Anno

                    stileEsami1Anno = book.Styles.Add("StileEsami1Anno");
                    stileEsami1Anno.Font.FontName = "Tahoma";
                    stileEsami1Anno.Font.Size = 9;
                    stileEsami1Anno.Alignment.WrapText = true;
                    stileEsami1Anno.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    stileEsami1Anno.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    stileEsami1Anno.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    stileEsami1Anno.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    stileEsami1Anno.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    #endregion

                    #region Stile Esami2Anni

                    stileEsami2Anni = book.Styles.Add("StileEsami2Anni");
                    stileEsami2Anni.Font.FontName = "Tahoma";
                    stileEsami2Anni.Font.Size = 9;
                    stileEsami2Anni.Alignment.WrapText = true;
                    stileEsami2Anni.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    stileEsami2Anni.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    stileEsami2Anni.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    stileEsami2Anni.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    stileEsami2Anni.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    #endregion

                    #region Stile EsamiGrigio

                    // Only font and centring are set here. No borders, fill or wrapping are given
                    // to this style.
                    stileEsamiGrigio = book.Styles.Add("StileEsamiGrigio");
                    stileEsamiGrigio.Font.FontName = "Tahoma";
                    stileEsamiGrigio.Font.Size = 9;
                    stileEsamiGrigio.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                    #endregion

                    #region Default

                    // A style registered with the ID "Default" is the workbook's base style in
                    // SpreadsheetML. Its Tahoma 9 and wrapping apply wherever a cell names no
                    // style. Reassigning the local variable does not remove the StileEsami2Anni
                    // style already added to the collection, which keeps the settings given above.
                    stileEsami2Anni = book.Styles.Add("Default");
                    stileEsami2Anni.Font.FontName = "Tahoma";
                    stileEsami2Anni.Font.Size = 9;
                    stileEsami2Anni.Alignment.WrapText = true;

                    #endregion

                    #endregion

                    #region Creazione del foglio

                    // The name passed here becomes the worksheet tab label. The workbook holds
                    // just this one sheet.
                    sheet = book.Worksheets.Add("Consenso");

                    // Widths are in points: 105 + 45 + 45 + 45 + 60 + 45 + 45 + 60 = 450. Defining
                    // exactly eight columns is what lets MergeAcross = 7 below cover the full page
                    // width.
                    sheet.Table.Columns.Add(new WorksheetColumn(105));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(60));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(60));

                    #region Autorizzazione

                    // Rows.Add appends, so the order of the calls below is the top-to-bottom order
                    // on the sheet. The row and cell variables are reused for each new row.
                    row = sheet.Table.Rows.Add();
                    // A fixed height of 24 points gives the form its line spacing. Rows without a
                    // Height use the default height.
                    row.Height = 24;
                    cell = row.Cells.Add();
                    // MergeAcross counts the extra columns, so 7 makes this cell span 1 + 7 = 8
                    // columns, all 450 points. Without it, the text would be bound to the
                    // 105-point first column.
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Titolo";
                    cell.Data.Text = "AUTORIZZAZIONE AL TRATTAMENTO DEI DATI";

                    // A row with no cells and no height is a blank spacer line at the default
                    // height.
                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    // Each row holds exactly one printed line of the form. The underscores are
                    // blanks to be filled in by hand, and the sentence continues on the next row.
                    cell.Data.Text = "II Sottoscritto ___________________________________________________, assistito";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "dal Dott.______________________________________________ e dallo stesso informato";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    // Text stays split across rows mid-sentence. Changing the wording means
                    // rebalancing the neighbouring rows, or one line will be much longer than the
                    // others.
                    cell.Data.Text = "sui diritti e sui limiti di cui al Decreto Legislativo 196 – 2003 concernente 'la tutela delle";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "persone e di altri soggetti rispetto al trattamento dei dati personali' AUTORIZZA il proprio";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "Medico di Famiglia e, in sua assenza, i sostituti e i medici associati, nonché gli specialisti";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "per le dislipidemie a raccogliere, registrare e utilizzare i dati personali ai fini di diagnosi";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "e cura ed ad utilizzare in forma anonima i dati raccolti a scopo di ricerca scientifica ed";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Left";
                    // The paragraph's last line uses the left-aligned style so its single word is
                    // not spread across the row.
                    cell.Data.Text = "epidemiologica.";

                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    // The gap between the date and signature fields is made of literal spaces
                    // inside the string. This same text is repeated at the end of the consent
                    // part.
                    cell.Data.Text = "           Data _______________                                Firma   ______________";

                    // Five blank rows follow the authorization. Together with the first row of the
                    // consent part, they leave six empty rows between the two sections.
                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();
                    #endregion

                    #region Consenso

                    // This blank row belongs to the consent part and opens it with a spacer before
                    // its two heading rows.
                    row = sheet.Table.Rows.Add();

                    // The heading rows set no Height, so they use the default row height, unlike
                    // the 24-point body rows.
                    row = sheet.Table.Rows.Add();
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Titolo";
                    cell.Data.Text = "CONSENSO INFORMATO";

                    // The heading is split over two centred rows, because wrapping is off in
                    // StilePagina3Titolo.
                    row = sheet.Table.Rows.Add();
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Titolo";
                    cell.Data.Text = "ALLA GESTIONE INTEGRATA DELLE DISLIPIDEMIE";

                    row = sheet.Table.Rows.Add();

                    // The consent body follows the same layout as the authorization, with one
                    // 24-point justified row per printed line.
                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    // The person's name, birthplace and birth date are underscored blanks in a
                    // single row, so no data from the application is filled into the form.
                    cell.Data.Text = "Il sottoscritto ______________________ nato a _________________ il ______________,";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "dichiara di essere stato adeguatamente informato dal proprio Medico di Famiglia Dott.";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "___________________________ su obiettivi, modalità e percorso di cura definito come";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Left";
                    // The curly quotation marks are literal characters in the string and are
                    // written into the workbook as text.
                    cell.Data.Text = "“GESTIONE INTEGRATA DELLE DISLIPIDEMIE”.";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "Avendo compreso tali finalità esprime, quindi, il proprio consenso ad essere inserito nel";

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    cell.Data.Text = "percorso di cura, riservandosi la possibilità di revocare la propria adesione in qualsiasi";

                    // Like the authorization, the last word of this paragraph uses the
                    // left-aligned style to avoid being stretched across the row.
                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Left";
                    cell.Data.Text = "momento.";

                    // Two blank rows separate the consent text from its date and signature line.
                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();

                    row = sheet.Table.Rows.Add();
                    row.Height = 24;
                    cell = row.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StilePagina3Corpo";
                    // This is the same text as the authorization's signature line, so a change to
                    // one should normally be made to both.
                    cell.Data.Text = "           Data _______________                                Firma   ______________";

                    #endregion

                    #endregion

                    // The workbook is written only here, after all rows are built. A failure while
                    // saving is shown by the catch below, like every other exception in this
                    // handler.
                    book.Save(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                // The caption is this window's own Title. The message reports ex.Message for any
                // exception raised in the try, including folder creation and the dialog, not only
                // a failure while saving.
                MessageBox.Show("Non è possibile salvare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
