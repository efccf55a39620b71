/*
 * Exports the follow-up form in this window to a SpreadsheetML workbook, which Excel can open, and
 * saves it as an .xml file at a path the user chooses. The menu handler first ensures a folder
 * exists under the user's Documents. It then asks for a file name through a save dialog and, only
 * if the user confirms, builds the whole workbook in memory: named styles, one worksheet with
 * eight fixed-width columns, a grid of values by follow-up period, the list of current therapies,
 * notes, contact lines and a signature area. Cells refer to styles by string ID, so the IDs used
 * on cells must match the names added to the workbook exactly. Every value is copied from the
 * window's text boxes and combo boxes as plain text, without parsing or checking, and any
 * exception is caught and reported in a message box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using CarlosAg.ExcelXmlWriter;



namespace Quick_Dislipidemie_2
{
    public partial class FollowUp : Window
    {
        /// <summary>
        /// Reads the window's controls directly, so it has to run on the UI thread, as a click
        /// handler does. The workbook is written by a single Save call at the very end, so a file
        /// appears only when every row has been added without error.
        /// </summary>
        private void menuItemEsportaInExcel_Click(object sender, RoutedEventArgs e)
        {
            // Folder creation, the dialog, the building of the sheet and the save all sit in one
            // try block, so a failure at any step stops the export and shows the warning instead
            // of ending the application.
            try
            {

                // SpecialFolder.Personal resolves to the user's Documents folder.
                DirectoryInfo newDir = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                // CreateSubdirectory builds the whole nested path in one call and does nothing
                // when it already exists, so repeated exports do not fail here; the dialog below
                // still opens in Documents itself.
                newDir.CreateSubdirectory(@"belraRio\QuickDislipidemie 2");

                //Avvia finestra di dialogo salvataggio
                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                // A filter is a pair split by '|': the text shown in the type list, then the
                // pattern; with a single pair only .xml files are offered.
                dialog.Filter = ("Scheda Follow-up Dislipidemie (*.xml)|*.xml");
                // Without an initial directory the dialog would open wherever the system last left
                // it.
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The suggested name joins the patient field and the compilation date. Slashes
                // become hyphens because '/' is not allowed in a Windows file name, so a date
                // typed as dd/mm/yyyy gives "... dd-mm-yyyy.xml". With an empty date box the name
                // ends in " .xml".
                dialog.FileName = "SchedaFollowUpDislipidemie " + paziente + " " + textBoxDataCompilazione.Text.Replace("/", "-") + ".xml";


                // In WPF ShowDialog returns a nullable bool; comparing with true treats both false
                // and null as a cancel, in which case nothing is built or written and the handler
                // simply ends.
                if (dialog.ShowDialog() == true)
                {

                    // The workbook holds styles and worksheets in memory until Save is called.
                    Workbook book = new Workbook();
                    // These four locals are reusable handles; the code below points them at a new
                    // item each time it moves on, so each one only ever refers to the item most
                    // recently added.
                    WorksheetCell cell;
                    WorksheetRow row;
                    WorksheetStyle style;
                    Worksheet sheet;

                    // Crea lo stile del titolo
                    style = book.Styles.Add("StileTitolo");
                    // Styles.Add returns the new style and the shared variable is pointed at it,
                    // so the property lines that follow change only the style added just above
                    // them; moving a line past the next Add would change a different style.
                    style.Font.FontName = "Tahoma";
                    // At 14 points this is the largest font in the workbook; the other styles use
                    // 9, 10 or 11.
                    style.Font.Size = 14;
                    style.Font.Bold = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;

                    // Crea lo stile del sottotitolo
                    style = book.Styles.Add("StileSottotitolo");
                    // Used for the three lines under the title: onset, compilation date and
                    // consent date.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 11;
                    style.Font.Bold = true;
                    // Italic is what sets these subtitle lines apart from the bold section
                    // captions, which are also left aligned.
                    style.Font.Italic = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;

                    // Crea lo stile dei periodi
                    style = book.Styles.Add("StilePeriodi");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Font.Bold = true;
                    // White bold text on black marks the period header row; the Solid pattern is
                    // what makes the interior colour show in Excel.
                    style.Font.Color = "White";
                    style.Interior.Color = "Black";
                    style.Interior.Pattern = StyleInteriorPattern.Solid;
                    // Wrapping lets a header break inside its column instead of spilling into the
                    // next header cell.
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    // All four borders are continuous, so header cells and the StileLeft label
                    // cells form one closed grid.
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    // Crea lo stile della pagina 2 Bold
                    style = book.Styles.Add("StilePagina2Bold");
                    // This bold caption style is shared by the therapy heading, the notes heading,
                    // the contact captions, both consent statements and the signature caption.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = true;
                    style.Alignment.WrapText = false;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    // The borders are added with NotSet, so these cells show no drawn line, unlike
                    // the bordered grid styles.
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile della pagina 2
                    style = book.Styles.Add("StilePagina2");
                    // Plain-weight counterpart of the caption style; each therapy line uses it.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = false;
                    style.Alignment.WrapText = false;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile del textbox Note

                    style = book.Styles.Add("StileNote");
                    // Shared by the notes box and the blank signature box.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = false;
                    // Wrapping together with the top alignment below keeps multi-line text
                    // starting at the upper edge of a tall merged cell.
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    style.Alignment.Vertical = StyleVerticalAlignment.Top;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile del blocco indirizzo
                    style = book.Styles.Add("StileInformazioni");
                    // Used for the values beside the address, e-mail, phone and hours captions.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = false;
                    // With wrapping off, a long value runs over the empty cells to its right
                    // instead of making the row taller.
                    style.Alignment.WrapText = false;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile della pagina 3 titolo
                    style = book.Styles.Add("StilePagina3Titolo");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = true;
                    style.Alignment.WrapText = false;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile della pagina 3 corpo
                    style = book.Styles.Add("StilePagina3Corpo");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = false;
                    style.Alignment.WrapText = false;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.JustifyDistributed;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile della pagina 3 left
                    style = book.Styles.Add("StilePagina3Left");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 10;
                    style.Font.Bold = false;
                    style.Alignment.WrapText = false;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.NotSet);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.NotSet);

                    // Crea lo stile Left
                    style = book.Styles.Add("StileLeft");
                    // Label style for column A of the grid.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    // Wrapping lets long labels such as "Terapia Antipertensiva" break inside the
                    // 105-point column instead of being hidden by the next cell.
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Left;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    // Crea lo stile Esami 3 mesi
                    style = book.Styles.Add("StileEsami3Mesi");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    // Crea lo stile Esami 6 mesi
                    style = book.Styles.Add("StileEsami6Mesi");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    // Crea lo stile Esami 1 anno
                    style = book.Styles.Add("StileEsami1Anno");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    // Crea lo stile Esami 2 anni
                    style = book.Styles.Add("StileEsami2Anni");
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Alignment.WrapText = true;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                    style.Borders.Add(StylePosition.Bottom, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Left, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Right, LineStyleOption.Continuous);
                    style.Borders.Add(StylePosition.Top, LineStyleOption.Continuous);

                    // Crea lo stile Esami grigi
                    style = book.Styles.Add("StileEsamiGrigio");
                    // Used for the period cells that have no matching form field. It sets only
                    // font and centring, with no borders or fill, so these cells look like gaps in
                    // the grid.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Alignment.Horizontal = StyleHorizontalAlignment.Center;

                    // Crea lo stile Default
                    style = book.Styles.Add("Default");
                    // The style with ID "Default" is used for every data value in the grid: Tahoma
                    // 9 with wrapping and no borders. In SpreadsheetML it is also the base style
                    // that cells naming no style fall back on.
                    style.Font.FontName = "Tahoma";
                    style.Font.Size = 9;
                    style.Alignment.WrapText = true;

                    // Crea il nuovo foglio di lavoro
                    sheet = book.Worksheets.Add("Follow-up");

                    // Imposta la larghezza delle colonne
                    sheet.Table.Columns.Add(new WorksheetColumn(105));
                    // With the 105-point label column added just above, the sheet has eight
                    // columns. Column A holds the row labels, and B to H hold the 3, 6, 9, 12, 15,
                    // 18 and 24 month periods in that order; widths are in points.
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    // Column E, the 12 month period, is 60 points wide like column H (24 months);
                    // the other period columns are 45.
                    sheet.Table.Columns.Add(new WorksheetColumn(60));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(45));
                    sheet.Table.Columns.Add(new WorksheetColumn(60));



                    // Imposta il titolo e l'altezza della prima riga
                    row = sheet.Table.Rows.Add();
                    // Row heights are in points; 32 leaves room above and below the 14 point
                    // title.
                    row.Height = 32;
                    // The heading, two spaces, the patient field and the tax-code field in
                    // parentheses. The cell is not merged and its style does not wrap, so the text
                    // runs across the empty cells to its right.
                    row.Cells.Add(new WorksheetCell("Scheda Follow-Up  " + paziente + " (" + codicefiscale + ")", "StileTitolo"));

                    // Riga insorgenza dislipidemia
                    WorksheetRow insorgenza = sheet.Table.Rows.Add();
                    // Each of the three subtitle rows is 26 points tall, enough for the 11 point
                    // style with some spacing.
                    insorgenza.Height = 26;
                    // A combo box's Text is its displayed text, so an empty box gives a subtitle
                    // that ends right after the colon.
                    insorgenza.Cells.Add(new WorksheetCell("Epoca Insorgenza Dislipidemia: " + comboBoxInsorgenza.Text, "StileSottotitolo"));

                    // Riga data compilazione
                    WorksheetRow datacompilazione = sheet.Table.Rows.Add();
                    datacompilazione.Height = 26;
                    // The date goes in as typed text, not as an Excel date value.
                    datacompilazione.Cells.Add(new WorksheetCell("Data Compilazione: " + textBoxDataCompilazione.Text, "StileSottotitolo"));

                    // Riga data consenso e trattamento dati
                    WorksheetRow dataconsenso = sheet.Table.Rows.Add();
                    dataconsenso.Height = 26;
                    // The consent date comes from its own text box and is not checked against the
                    // compilation date.
                    dataconsenso.Cells.Add(new WorksheetCell("Data Consenso G.I. e Tratt. dati: " + textBoxDataConsenso.Text, "StileSottotitolo"));

                    // Intestazione colonne della tabella periodi e esami
                    WorksheetRow Periodi = sheet.Table.Rows.Add();
                    // Two Adds in a row: the first leaves an empty spacer row under the subtitles
                    // and the second becomes the header, so the header is sheet row 6.
                    Periodi = sheet.Table.Rows.Add();
                    // The first header cell is left blank because column A holds the row labels;
                    // the seven period captions follow in the same order as the data cells of
                    // every grid row.
                    Periodi.Cells.Add(new WorksheetCell("", "StilePeriodi"));
                    // Eight header cells in all, one for each defined column.
                    Periodi.Cells.Add(new WorksheetCell("3 mesi", "StilePeriodi"));
                    Periodi.Cells.Add(new WorksheetCell("6 mesi", "StilePeriodi"));
                    Periodi.Cells.Add(new WorksheetCell("9 mesi", "StilePeriodi"));
                    Periodi.Cells.Add(new WorksheetCell("12 mesi", "StilePeriodi"));
                    Periodi.Cells.Add(new WorksheetCell("15 mesi", "StilePeriodi"));
                    Periodi.Cells.Add(new WorksheetCell("18 mesi", "StilePeriodi"));
                    Periodi.Cells.Add(new WorksheetCell("24 mesi", "StilePeriodi"));

                    // Riga BMI
                    WorksheetRow BMI = sheet.Table.Rows.Add();
                    // The same double Add again: an empty row 7 separates the header from BMI,
                    // which becomes sheet row 8.
                    BMI = sheet.Table.Rows.Add();
                    BMI.Cells.Add(new WorksheetCell("BMI", "StileLeft"));
                    // Values are written as string cells, so a number such as 24.5 stays text in
                    // Excel and is not used in formulas unless converted.
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_3mesi.Text, "Default"));
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_6mesi.Text, "Default"));
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_9mesi.Text, "Default"));
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_12mesi.Text, "Default"));
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_15mesi.Text, "Default"));
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_18mesi.Text, "Default"));
                    BMI.Cells.Add(new WorksheetCell(textBoxBMI_24mesi.Text, "Default"));

                    // Riga circonferenza vita
                    WorksheetRow CirconferenzaVita = sheet.Table.Rows.Add();
                    // From here on each grid row uses a single Add, so the rows follow one another
                    // with no gaps: waist at row 9, smoking at 10, blood pressures at 11 and 12.
                    CirconferenzaVita.Cells.Add(new WorksheetCell("Circonferenza Vita", "StileLeft"));
                    // Waist, smoking and both pressure rows, like BMI, have a field for all seven
                    // periods, so eight cells fill every column.
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_3mesi.Text, "Default"));
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_6mesi.Text, "Default"));
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_9mesi.Text, "Default"));
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_12mesi.Text, "Default"));
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_15mesi.Text, "Default"));
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_18mesi.Text, "Default"));
                    CirconferenzaVita.Cells.Add(new WorksheetCell(textBoxCirconferenzaVita_24mesi.Text, "Default"));

                    // Riga fumo
                    WorksheetRow Fumo = sheet.Table.Rows.Add();
                    Fumo.Cells.Add(new WorksheetCell("Fumo", "StileLeft"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_3mesi.Text, "Default"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_6mesi.Text, "Default"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_9mesi.Text, "Default"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_12mesi.Text, "Default"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_15mesi.Text, "Default"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_18mesi.Text, "Default"));
                    Fumo.Cells.Add(new WorksheetCell(textBoxFumo_24mesi.Text, "Default"));

                    // Riga PAS
                    WorksheetRow PAS = sheet.Table.Rows.Add();
                    PAS.Cells.Add(new WorksheetCell("Pressione Sistolica", "StileLeft"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_3mesi.Text, "Default"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_6mesi.Text, "Default"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_9mesi.Text, "Default"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_12mesi.Text, "Default"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_15mesi.Text, "Default"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_18mesi.Text, "Default"));
                    PAS.Cells.Add(new WorksheetCell(textBoxPAS_24mesi.Text, "Default"));

                    // Riga PAD
                    WorksheetRow PAD = sheet.Table.Rows.Add();
                    PAD.Cells.Add(new WorksheetCell("Pressione Diastolica", "StileLeft"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_3mesi.Text, "Default"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_6mesi.Text, "Default"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_9mesi.Text, "Default"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_12mesi.Text, "Default"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_15mesi.Text, "Default"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_18mesi.Text, "Default"));
                    PAD.Cells.Add(new WorksheetCell(textBoxPAD_24mesi.Text, "Default"));

                    // Riga Colesterolo Totale
                    WorksheetRow CtTotale = sheet.Table.Rows.Add();
                    CtTotale.Cells.Add(new WorksheetCell("Colesterolo Totale", "StileLeft"));
                    // From total cholesterol onward the form has fields only for 6, 12, 18 and 24
                    // months. The 3, 9 and 15 month positions get an empty placeholder, so the
                    // values stay under their headers: cell 1 is a placeholder, cell 2 six months,
                    // 3 a placeholder, 4 twelve, 5 a placeholder, 6 eighteen, 7 twenty-four.
                    CtTotale.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtTotale.Cells.Add(new WorksheetCell(textBoxColesteroloTotale_6mesi.Text, "Default"));
                    CtTotale.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtTotale.Cells.Add(new WorksheetCell(textBoxColesteroloTotale_12mesi.Text, "Default"));
                    CtTotale.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtTotale.Cells.Add(new WorksheetCell(textBoxColesteroloTotale_18mesi.Text, "Default"));
                    // No placeholder is needed between 18 and 24 months because the header has no
                    // period between them; this makes eight cells, matching the columns exactly.
                    CtTotale.Cells.Add(new WorksheetCell(textBoxColesteroloTotale_24mesi.Text, "Default"));

                    // Riga Colesterolo HDL
                    WorksheetRow CtHDL = sheet.Table.Rows.Add();
                    // Rows 14 to 16 (HDL, triglycerides, LDL) repeat the four-value pattern of
                    // total cholesterol.
                    CtHDL.Cells.Add(new WorksheetCell("Colesterolo HDL", "StileLeft"));
                    CtHDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtHDL.Cells.Add(new WorksheetCell(textBoxColesteroloHDL_6mesi.Text, "Default"));
                    CtHDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtHDL.Cells.Add(new WorksheetCell(textBoxColesteroloHDL_12mesi.Text, "Default"));
                    CtHDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtHDL.Cells.Add(new WorksheetCell(textBoxColesteroloHDL_18mesi.Text, "Default"));
                    CtHDL.Cells.Add(new WorksheetCell(textBoxColesteroloHDL_24mesi.Text, "Default"));

                    // Riga Trigliceridi
                    WorksheetRow Trigliceridi = sheet.Table.Rows.Add();
                    Trigliceridi.Cells.Add(new WorksheetCell("Trigliceridi", "StileLeft"));
                    Trigliceridi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Trigliceridi.Cells.Add(new WorksheetCell(textBoxTrigliceridi_6mesi.Text, "Default"));
                    Trigliceridi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Trigliceridi.Cells.Add(new WorksheetCell(textBoxTrigliceridi_12mesi.Text, "Default"));
                    Trigliceridi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Trigliceridi.Cells.Add(new WorksheetCell(textBoxTrigliceridi_18mesi.Text, "Default"));
                    Trigliceridi.Cells.Add(new WorksheetCell(textBoxTrigliceridi_24mesi.Text, "Default"));

                    // Riga Colesterolo LDL
                    WorksheetRow CtLDL = sheet.Table.Rows.Add();
                    CtLDL.Cells.Add(new WorksheetCell("Colesterolo LDL", "StileLeft"));
                    CtLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtLDL.Cells.Add(new WorksheetCell(textBoxColesteroloLDL_6mesi.Text, "Default"));
                    CtLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtLDL.Cells.Add(new WorksheetCell(textBoxColesteroloLDL_12mesi.Text, "Default"));
                    CtLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CtLDL.Cells.Add(new WorksheetCell(textBoxColesteroloLDL_18mesi.Text, "Default"));
                    CtLDL.Cells.Add(new WorksheetCell(textBoxColesteroloLDL_24mesi.Text, "Default"));

                    // Riga Terapia Antipertensiva
                    WorksheetRow TerapiaAntipertensiva = sheet.Table.Rows.Add();
                    // The two therapy rows (sheet rows 17 and 18) use the same 6/12/18/24 layout.
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell("Terapia Antipertensiva", "StileLeft"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell(textBoxTerapiaAntipertensiva_6mesi.Text, "Default"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell(textBoxTerapiaAntipertensiva_12mesi.Text, "Default"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell(textBoxTerapiaAntipertensiva_18mesi.Text, "Default"));
                    TerapiaAntipertensiva.Cells.Add(new WorksheetCell(textBoxTerapiaAntipertensiva_24mesi.Text, "Default"));

                    // Riga Terapia Ipocolesterol.
                    WorksheetRow TerapiaIpocolesterol = sheet.Table.Rows.Add();
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell("Terapia Ipocolesterol.", "StileLeft"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell(textBoxTerapiaIpocolesterolemizzante_6mesi.Text, "Default"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell(textBoxTerapiaIpocolesterolemizzante_12mesi.Text, "Default"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell(textBoxTerapiaIpocolesterolemizzante_18mesi.Text, "Default"));
                    TerapiaIpocolesterol.Cells.Add(new WorksheetCell(textBoxTerapiaIpocolesterolemizzante_24mesi.Text, "Default"));

                    // Riga RCV Carta Cuore
                    WorksheetRow RCVCarta = sheet.Table.Rows.Add();
                    // The two cardiovascular risk rows (19 and 20) follow the same pattern, one
                    // reading the chart fields and one the individual fields.
                    RCVCarta.Cells.Add(new WorksheetCell("RCV Carta Cuore", "StileLeft"));
                    RCVCarta.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCVCarta.Cells.Add(new WorksheetCell(textBoxRCVCartaCuore_6mesi.Text, "Default"));
                    RCVCarta.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCVCarta.Cells.Add(new WorksheetCell(textBoxRCVCartaCuore_12mesi.Text, "Default"));
                    RCVCarta.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCVCarta.Cells.Add(new WorksheetCell(textBoxRCVCartaCuore_18mesi.Text, "Default"));
                    RCVCarta.Cells.Add(new WorksheetCell(textBoxRCVCartaCuore_24mesi.Text, "Default"));

                    // Riga Rischio cardiovascolare individuale
                    WorksheetRow RCVind = sheet.Table.Rows.Add();
                    RCVind.Cells.Add(new WorksheetCell("RCV Individuale Cuore", "StileLeft"));
                    RCVind.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCVind.Cells.Add(new WorksheetCell(textBoxRCVIndividualeCuore_6mesi.Text, "Default"));
                    RCVind.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCVind.Cells.Add(new WorksheetCell(textBoxRCVIndividualeCuore_12mesi.Text, "Default"));
                    RCVind.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCVind.Cells.Add(new WorksheetCell(textBoxRCVIndividualeCuore_18mesi.Text, "Default"));
                    RCVind.Cells.Add(new WorksheetCell(textBoxRCVIndividualeCuore_24mesi.Text, "Default"));

                    // Riga Problemi
                    WorksheetRow problemi = sheet.Table.Rows.Add();
                    // Row 21 has a label and seven placeholders; no form field feeds it, so its
                    // period cells are always empty.
                    problemi.Cells.Add(new WorksheetCell("Problemi", "StileLeft"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    problemi.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));

                    // Riga Eventi cardiovascolari
                    WorksheetRow EventiCV = sheet.Table.Rows.Add();
                    // Rows 22 to 28, from previous events through the renal-failure row, all use
                    // the four-value pattern.
                    EventiCV.Cells.Add(new WorksheetCell("Precedenti Eventi CV", "StileLeft"));
                    EventiCV.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    EventiCV.Cells.Add(new WorksheetCell(textBoxPrecedentiEventiCV_6mesi.Text, "Default"));
                    EventiCV.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    EventiCV.Cells.Add(new WorksheetCell(textBoxPrecedentiEventiCV_12mesi.Text, "Default"));
                    EventiCV.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    EventiCV.Cells.Add(new WorksheetCell(textBoxPrecedentiEventiCV_18mesi.Text, "Default"));
                    EventiCV.Cells.Add(new WorksheetCell(textBoxPrecedentiEventiCV_24mesi.Text, "Default"));

                    // Riga Diabete
                    WorksheetRow Diabete = sheet.Table.Rows.Add();
                    Diabete.Cells.Add(new WorksheetCell("Diabete", "StileLeft"));
                    Diabete.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Diabete.Cells.Add(new WorksheetCell(textBoxDiabete_6mesi.Text, "Default"));
                    Diabete.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Diabete.Cells.Add(new WorksheetCell(textBoxDiabete_12mesi.Text, "Default"));
                    Diabete.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Diabete.Cells.Add(new WorksheetCell(textBoxDiabete_18mesi.Text, "Default"));
                    Diabete.Cells.Add(new WorksheetCell(textBoxDiabete_24mesi.Text, "Default"));

                    // Riga Pregresso infarto
                    WorksheetRow PregInf = sheet.Table.Rows.Add();
                    PregInf.Cells.Add(new WorksheetCell("Pregresso Infarto", "StileLeft"));
                    PregInf.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    PregInf.Cells.Add(new WorksheetCell(textBoxPregressoInfarto_6mesi.Text, "Default"));
                    PregInf.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    PregInf.Cells.Add(new WorksheetCell(textBoxPregressoInfarto_12mesi.Text, "Default"));
                    PregInf.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    PregInf.Cells.Add(new WorksheetCell(textBoxPregressoInfarto_18mesi.Text, "Default"));
                    PregInf.Cells.Add(new WorksheetCell(textBoxPregressoInfarto_24mesi.Text, "Default"));

                    // Riga Cardiopatia
                    WorksheetRow Cardiopatia = sheet.Table.Rows.Add();
                    // The printed label is "Coronopatia", while the values come from the
                    // Cardiopatia text boxes.
                    Cardiopatia.Cells.Add(new WorksheetCell("Coronopatia", "StileLeft"));
                    Cardiopatia.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Cardiopatia.Cells.Add(new WorksheetCell(textBoxCardiopatia_6mesi.Text, "Default"));
                    Cardiopatia.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Cardiopatia.Cells.Add(new WorksheetCell(textBoxCardiopatia_12mesi.Text, "Default"));
                    Cardiopatia.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Cardiopatia.Cells.Add(new WorksheetCell(textBoxCardiopatia_18mesi.Text, "Default"));
                    Cardiopatia.Cells.Add(new WorksheetCell(textBoxCardiopatia_24mesi.Text, "Default"));

                    // Riga Dislipidemia famigliare
                    WorksheetRow DislipidemiaFam = sheet.Table.Rows.Add();
                    DislipidemiaFam.Cells.Add(new WorksheetCell("Dislipidemia famialiare", "StileLeft"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell(textBoxDislipidemiaFamiliare_6mesi.Text, "Default"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell(textBoxDislipidemiaFamiliare_12mesi.Text, "Default"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell(textBoxDislipidemiaFamiliare_18mesi.Text, "Default"));
                    DislipidemiaFam.Cells.Add(new WorksheetCell(textBoxDislipidemiaFamiliare_24mesi.Text, "Default"));

                    // Riga Iperlipidemia farmaci
                    WorksheetRow Iperlip = sheet.Table.Rows.Add();
                    Iperlip.Cells.Add(new WorksheetCell("Iperlipidemia Farmaci", "StileLeft"));
                    Iperlip.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Iperlip.Cells.Add(new WorksheetCell(textBoxIperlipidemiaFarmaci_6mesi.Text, "Default"));
                    Iperlip.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Iperlip.Cells.Add(new WorksheetCell(textBoxIperlipidemiaFarmaci_12mesi.Text, "Default"));
                    Iperlip.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    Iperlip.Cells.Add(new WorksheetCell(textBoxIperlipidemiaFarmaci_18mesi.Text, "Default"));
                    Iperlip.Cells.Add(new WorksheetCell(textBoxIperlipidemiaFarmaci_24mesi.Text, "Default"));

                    // Riga Iperlipidemia IRC
                    WorksheetRow IRC = sheet.Table.Rows.Add();
                    IRC.Cells.Add(new WorksheetCell("Iperlipidemia IRC", "StileLeft"));
                    IRC.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    IRC.Cells.Add(new WorksheetCell(textBoxIperlipidemiaIRC_6mesi.Text, "Default"));
                    IRC.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    IRC.Cells.Add(new WorksheetCell(textBoxIperlipidemiaIRC_12mesi.Text, "Default"));
                    IRC.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    IRC.Cells.Add(new WorksheetCell(textBoxIperlipidemiaIRC_18mesi.Text, "Default"));
                    IRC.Cells.Add(new WorksheetCell(textBoxIperlipidemiaIRC_24mesi.Text, "Default"));

                    // Riga RCV pre trattamento
                    WorksheetRow RCV_pretratt = sheet.Table.Rows.Add();
                    // The pre-treatment and target rows (29 to 32) carry values only at 12 and 24
                    // months. Cells 1 to 3 and 5 to 6 are placeholders, cell 4 is the 12 month
                    // value and cell 7 the 24 month value.
                    RCV_pretratt.Cells.Add(new WorksheetCell("Liv. RCV pre tratt.", "StileLeft"));
                    RCV_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCV_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCV_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCV_pretratt.Cells.Add(new WorksheetCell(textBoxLivelloRCVPreTrattamento_12mesi.Text, "Default"));
                    RCV_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCV_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    RCV_pretratt.Cells.Add(new WorksheetCell(textBoxLivelloRCVPreTrattamento_24mesi.Text, "Default"));

                    // Riga CLDL pre trattamento
                    WorksheetRow CLDL_pretratt = sheet.Table.Rows.Add();
                    // Same placement as the row above: only columns E and H hold values.
                    CLDL_pretratt.Cells.Add(new WorksheetCell("Liv. C-LDL pre tratt.", "StileLeft"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell(textBoxLivelloCLDLPreTrattamento_12mesi.Text, "Default"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    CLDL_pretratt.Cells.Add(new WorksheetCell(textBoxLivelloCLDLPreTrattamento_24mesi.Text, "Default"));

                    // Riga Target C-LDL
                    WorksheetRow TargetCLDL = sheet.Table.Rows.Add();
                    TargetCLDL.Cells.Add(new WorksheetCell("Target C-LDL", "StileLeft"));
                    TargetCLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TargetCLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TargetCLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TargetCLDL.Cells.Add(new WorksheetCell(textBoxTargetCLDL_12mesi.Text, "Default"));
                    TargetCLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TargetCLDL.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    TargetCLDL.Cells.Add(new WorksheetCell(textBoxTargetCLDL_24mesi.Text, "Default"));

                    // Riga Target
                    WorksheetRow target = sheet.Table.Rows.Add();
                    // Last grid row, sheet row 32.
                    target.Cells.Add(new WorksheetCell("Target", "StileLeft"));
                    target.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    target.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    target.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    target.Cells.Add(new WorksheetCell(textBoxTarget_12mesi.Text, "Default"));
                    target.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    target.Cells.Add(new WorksheetCell("", "StileEsamiGrigio"));
                    target.Cells.Add(new WorksheetCell(textBoxTarget_24mesi.Text, "Default"));

                    // Viene mostrata la tabella farmaci
                    WorksheetRow TerapieInCorso = sheet.Table.Rows.Add();
                    // A double Add once more: an empty row 33 after the grid, then the heading for
                    // the therapy list in column A, row 34.
                    TerapieInCorso = sheet.Table.Rows.Add();


                    // The heading is written even when no therapy is filled in, in which case it
                    // stands alone above the notes.
                    TerapieInCorso.Cells.Add(new WorksheetCell("Terapie in corso (farmaci prescritti ultimi 3 mesi)", "StilePagina2Bold"));




                    // Terapia 1
                    if (textBoxTerapia1.Text != string.Empty)
                    {
                        // A therapy gets a row only when its name box is not exactly empty; a name
                        // made only of spaces still counts as filled. Number and date are appended
                        // even when blank, so name "A" with number "2" and no date gives "A n.2
                        // prescritta il ".
                        TerapieInCorso = sheet.Table.Rows.Add();
                        // The whole line goes into column A as one string and, since StilePagina2
                        // does not wrap, runs across the columns to its right.
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia1.Text + " n." + textBoxTerapia1Numero.Text + " prescritta il " + textBoxTerapia1Data.Text, "StilePagina2"));
                    }

                    // Terapia 2
                    if (textBoxTerapia2.Text != string.Empty)
                    {
                        // Skipped slots leave no gap: with only slots 1 and 3 filled, the two
                        // lines land on consecutive rows 35 and 36.
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia2.Text + " n." + textBoxTerapia2Numero.Text + " prescritta il " + textBoxTerapia2Data.Text, "StilePagina2"));
                    }

                    // Terapia 3
                    if (textBoxTerapia3.Text != string.Empty)
                    {
                        // Lines always follow slot order, whatever the prescription dates say.
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia3.Text + " n." + textBoxTerapia3Numero.Text + " prescritta il " + textBoxTerapia3Data.Text, "StilePagina2"));
                    }

                    // Terapia 4
                    if (textBoxTerapia4.Text != string.Empty)
                    {
                        // Each slot reads its own name, number and date boxes; a number or date
                        // typed into a slot whose name is empty is not exported.
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia4.Text + " n." + textBoxTerapia4Numero.Text + " prescritta il " + textBoxTerapia4Data.Text, "StilePagina2"));
                    }

                    // Terapia 5
                    if (textBoxTerapia5.Text != string.Empty)
                    {
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia5.Text + " n." + textBoxTerapia5Numero.Text + " prescritta il " + textBoxTerapia5Data.Text, "StilePagina2"));
                    }

                    // Terapia 6
                    if (textBoxTerapia6.Text != string.Empty)
                    {
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia6.Text + " n." + textBoxTerapia6Numero.Text + " prescritta il " + textBoxTerapia6Data.Text, "StilePagina2"));
                    }

                    // Terapia 7
                    if (textBoxTerapia7.Text != string.Empty)
                    {
                        // At most ten therapy lines can appear, one for each slot checked here.
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia7.Text + " n." + textBoxTerapia7Numero.Text + " prescritta il " + textBoxTerapia7Data.Text, "StilePagina2"));
                    }

                    // Terapia 8
                    if (textBoxTerapia8.Text != string.Empty)
                    {
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia8.Text + " n." + textBoxTerapia8Numero.Text + " prescritta il " + textBoxTerapia8Data.Text, "StilePagina2"));
                    }

                    // Terapia 9
                    if (textBoxTerapia9.Text != string.Empty)
                    {
                        TerapieInCorso = sheet.Table.Rows.Add();
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia9.Text + " n." + textBoxTerapia9Numero.Text + " prescritta il " + textBoxTerapia9Data.Text, "StilePagina2"));
                    }

                    // Terapia 10
                    if (textBoxTerapia10.Text != string.Empty)
                    {
                        TerapieInCorso = sheet.Table.Rows.Add();
                        // After slot 10 the next row added belongs to the notes block, so the
                        // number of therapies written shifts every row below.
                        TerapieInCorso.Cells.Add(new WorksheetCell(textBoxTerapia10.Text + " n." + textBoxTerapia10Numero.Text + " prescritta il " + textBoxTerapia10Data.Text, "StilePagina2"));
                    }




                    // Label note
                    WorksheetRow NoteLabelRow = sheet.Table.Rows.Add();
                    // An empty row, then the notes caption. With three therapies written the
                    // therapies fill rows 35 to 37, row 38 is empty and the caption lands on row
                    // 39.
                    NoteLabelRow = sheet.Table.Rows.Add();
                    NoteLabelRow.Cells.Add(new WorksheetCell("Note: Altri esami rilevanti eseguiti - Problemi aperti", "StilePagina2Bold"));

                    // Riga note
                    WorksheetRow NoteTextRow = sheet.Table.Rows.Add();
                    // 150 points leaves room for several lines of wrapped note text.
                    NoteTextRow.Height = 150;
                    // Cells.Add() with no arguments returns an empty cell that is then set up
                    // property by property, which is how MergeAcross can be set.
                    cell = NoteTextRow.Cells.Add();
                    // MergeAcross counts the extra columns to the right, so 7 joins column A with
                    // all seven period columns: 105 + 5×45 + 2×60 = 450 points wide.
                    cell.MergeAcross = 7;
                    // The note text goes into the merged cell unchanged.
                    cell.Data.Text = textBoxNote.Text;
                    // The style ID is set after the text, which is fine because the cell is only
                    // written out by Save.
                    cell.StyleID = "StileNote";

                    // Riga vuota
                    WorksheetRow NoteIndirizziRow = sheet.Table.Rows.Add();

                    // Riga indirizzo
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // The contact block puts a bold caption in column A and its value in column B.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("Indirizzo:", "StilePagina2Bold"));
                    // Values sit in the 45-point column B and, since their style does not wrap,
                    // spill into the empty cells beyond it.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell(textBoxIndirizzo.Text, "StileInformazioni"));

                    // Riga Email
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("E-mail:", "StilePagina2Bold"));
                    // The e-mail address is plain text here; no hyperlink is created.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell(textBoxEmail.Text, "StileInformazioni"));

                    // Riga Telefono
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("Telefono:", "StilePagina2Bold"));
                    // The phone number stays text, so leading zeros and spaces are kept.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell(textBoxTelefono.Text, "StileInformazioni"));

                    // Riga Orario
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("Orario:", "StilePagina2Bold"));
                    // The hours come from the textBoxOrari field as typed.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell(textBoxOrari.Text, "StileInformazioni"));

                    // Riga vuota
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // Two more empty rows separate the contact block from the consent statements.
                    NoteIndirizziRow = sheet.Table.Rows.Add();

                    // Riga consenso
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // The combo text sits in brackets before the fixed statement, so a selection
                    // "X" prints "(X)    HO RACCOLTO ..."; with no selection it prints "()"
                    // followed by the statement.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("(" + comboBoxConsenso.Text + ")    HO RACCOLTO IL CONSENSO INFORMATO ALLA GESTIONE INTEGRATA", "StilePagina2Bold"));

                    // Riga vuota
                    NoteIndirizziRow = sheet.Table.Rows.Add();

                    // Riga tratt. dati
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // The data-processing authorisation uses the same bracketed layout; one empty
                    // row sits between the two statements.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("(" + comboBoxTrattamentoDati.Text + ")    HO RACCOLTO L’AUTORIZZAZIONE AL TRATTAMENTO DEI DATI", "StilePagina2Bold"));

                    // Riga vuota
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // Two empty rows before the signature caption.
                    NoteIndirizziRow = sheet.Table.Rows.Add();

                    // Riga Firma
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // A caption only; the space for the stamp and signature is the merged cell
                    // added next.
                    NoteIndirizziRow.Cells.Add(new WorksheetCell("TIMBRO e Firma del medico", "StilePagina2Bold"));

                    // Riga note
                    NoteIndirizziRow = sheet.Table.Rows.Add();
                    // A 40-point blank cell merged across all eight columns, the same width as the
                    // notes box, leaves room for a stamp and signature. StileNote draws no
                    // borders, so this area is not outlined.
                    NoteIndirizziRow.Height = 40;
                    cell = NoteIndirizziRow.Cells.Add();
                    cell.MergeAcross = 7;
                    cell.StyleID = "StileNote";


                    // Only now is anything written. Save writes the workbook to the path chosen in
                    // the dialog; that dialog asks before replacing an existing file unless its
                    // overwrite prompt has been turned off.
                    book.Save(dialog.FileName);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the block ends the handler here and its message is shown.
                // If it happens before Save, no file is produced.
                MessageBox.Show("Non è possibile salvare il file: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
        }
    }
}
