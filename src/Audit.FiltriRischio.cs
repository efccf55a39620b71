/*
 * Click handlers for the audit window that choose which subset of patient records the grid shows.
 * Each handler takes one of the window's prepared lists and may narrow it with a LINQ Where on one
 * field, such as BMI, LDL cholesterol, systolic pressure, waist size or risk level. It then hands
 * the result and the clicked button to RefreshGridAssistiti. The lists are only read, because
 * every filter builds a new list with ToList. When building or showing the subset throws, the
 * catch block calls RefreshGridAssistiti again with null; all but one handler guard the call this
 * way.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Audit.xaml
    /// </summary>
    public partial class Audit : Window
    {
        /// <summary>
        /// Shows the patients whose pre-treatment risk level reads "MOLTO ALTO". The value is
        /// upper-cased before the comparison, so "Molto Alto" also matches, but a value with extra
        /// spaces does not.
        /// </summary>
        private void btnFiltraPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A null RCVPreTrattamento on any record makes ToUpper throw, so the whole click
                // falls to the catch with null instead of skipping that record.
                RefreshGridAssistiti(sender, listAssistitiRCVPreTrattamento.Where(scheda => scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO").ToList());
            }
            catch
            {
                // Also reached if listAssistitiRCVPreTrattamento is null, since Where throws
                // ArgumentNullException on a null source.
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// The only handler without try/catch, so an exception from RefreshGridAssistiti leaves
        /// this method instead of causing a refresh with null. It passes the full managed list
        /// unfiltered, the same list the other total buttons show.
        /// </summary>
        private void btnFiltraTotalePazientiFRMultipli_Click(object sender, RoutedEventArgs e)
        {
            RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
        }

        /// <summary>
        /// Passes a prepared combined-criteria list unchanged. Its membership is decided wherever
        /// that field is filled, not here, so changing the criteria means changing that code.
        /// </summary>
        private void btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing in this try can fail before the call. The catch below therefore runs
                // only when RefreshGridAssistiti itself throws, which leads to a second call with
                // null.
                RefreshGridAssistiti(sender, listAssistitiRCVFumoDiabeteCLDLPAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20FumoCLDL100PASMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVFumoCLDLPAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20FumoDiabetePASMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVFumoDiabetePAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Like the other combined-criteria buttons, this passes the field reference itself, so
        /// RefreshGridAssistiti receives the live list and not a snapshot.
        /// </summary>
        private void btnFiltraPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVFumoDiabeteCLDL);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVDiabeteCLDLPAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20FumoPASMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVFumoPAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20FumoCLDLMag100_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVFumoCLDL);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Same pattern: no filtering happens here, so the rows shown are exactly the current
        /// contents of listAssistitiRCVDiabeteCLDL.
        /// </summary>
        private void btnFiltraPercentualePazientiConRCVMag20DiabeteCLDLMag100_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVDiabeteCLDL);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20DiabetePASMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVDiabetePAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConRCVMag20CLDLMag100PASMag140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiRCVCLDLPAS);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Shows the same unfiltered managed list as the other total buttons but, unlike
        /// btnFiltraTotalePazientiFRMultipli_Click, it guards the call with try/catch.
        /// </summary>
        private void btnFiltraTotalePazientiBMI_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// BMI base list. The four band buttons below split it with bounds that include the lower
        /// limit and exclude the upper one: &lt;25, [25,27), [27,30) and &gt;=30.
        /// </summary>
        private void btnFiltraPercentualePazientiConBMI_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiBMI);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Lower bound inclusive, so a BMI of exactly 30 lands here and not in the 27–30 band.
        /// </summary>
        private void btnFiltraPercentualePazientiConBMIMag30_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiBMI.Where(scheda => scheda.BMI >= 30).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConBMIFra27e30_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: 27 passes (27 < 30 and 27 >= 27), while 30 fails the first test, so
                // adjacent bands never overlap.
                RefreshGridAssistiti(sender, listAssistitiBMI.Where(scheda => scheda.BMI < 30 && scheda.BMI >= 27 ).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConBMIFra25e27_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A BMI of exactly 25 lands here, and 27 goes to the band above.
                RefreshGridAssistiti(sender, listAssistitiBMI.Where(scheda => scheda.BMI < 27 && scheda.BMI >= 25).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConBMIMin25_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Open-ended below, so any BMI under 25, including zero, is shown by this button.
                RefreshGridAssistiti(sender, listAssistitiBMI.Where(scheda => scheda.BMI < 25).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCAMag102_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Men only. Sesso is upper-cased and must equal "M" exactly, so "m" matches but
                // longer spellings do not. A null Sesso throws, because this test runs first, and
                // the grid is then refreshed with null. The 102 threshold is inclusive.
                RefreshGridAssistiti(sender, listAssistitiCirconferenzaAddome.Where(scheda => scheda.Sesso.ToUpper() == "M" && scheda.CirconferenzaAddome >= 102).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCAMag88_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same check for "F" with an inclusive 88 threshold. A record with any Sesso value
                // other than M or F appears under neither waist button.
                RefreshGridAssistiti(sender, listAssistitiCirconferenzaAddome.Where(scheda => scheda.Sesso.ToUpper() == "F" && scheda.CirconferenzaAddome >= 88).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Total button, showing the unfiltered managed list.
        /// </summary>
        private void btnFiltraTotalePazientiColesterolo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// LDL base list. The five bands below split it at 70, 100, 130 and 160, each lower limit
        /// included.
        /// </summary>
        private void btnFiltraPercentualePazientiConCLDL_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDL160_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 160 is inclusive, so an LDL of exactly 160 is shown here and not in the 130–160
                // band.
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL.Where(scheda => scheda.ColesteroloLDL >= 160).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDL130_160_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL.Where(scheda => scheda.ColesteroloLDL >= 130 && scheda.ColesteroloLDL < 160).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDL100_129_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The upper test is < 130, so the band covers every value from 100 up to but
                // excluding 130, for example 129.5 if the field holds fractions.
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL.Where(scheda => scheda.ColesteroloLDL >= 100 && scheda.ColesteroloLDL < 130).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDL70_99_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: an LDL of 70 lands here, while 69 goes to the < 70 button.
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL.Where(scheda => scheda.ColesteroloLDL >= 70 && scheda.ColesteroloLDL < 100).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDL70_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Lowest band, open-ended below, so zero or negative values stored in
                // ColesteroloLDL would also show here.
                RefreshGridAssistiti(sender, listAssistitiColesteroloLDL.Where(scheda => scheda.ColesteroloLDL < 70).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Pre-treatment LDL base list. The bands below repeat the 70/100/130/160 limits but test
        /// CLDLPreTrattamento, not ColesteroloLDL.
        /// </summary>
        private void btnFiltraPercentualePazientiConCLDLPreTrattamento_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDLPreTrattamento160_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Inclusive lower limit, so 160 belongs here.
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento.Where(scheda => scheda.CLDLPreTrattamento >= 160).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDLPreTrattamento130_160_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: 130 passes both tests, while 160 fails the upper one and goes to the
                // button above.
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento.Where(scheda => scheda.CLDLPreTrattamento >= 130 && scheda.CLDLPreTrattamento < 160).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDLPreTrattamento100_129_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento.Where(scheda => scheda.CLDLPreTrattamento >= 100 && scheda.CLDLPreTrattamento < 130).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDLPreTrattamento70_99_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento.Where(scheda => scheda.CLDLPreTrattamento >= 70 && scheda.CLDLPreTrattamento < 100).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiConCLDLPreTrattamento70_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only values below 70; 70 itself is shown by the 70–99 button.
                RefreshGridAssistiti(sender, listAssistitiLivelloLDLPreTrattamento.Where(scheda => scheda.CLDLPreTrattamento < 70).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Both conditions must hold. The risk string must equal "ALTO" after upper-casing, so
        /// "MOLTO ALTO" records never appear under the two ALTO buttons.
        /// </summary>
        private void btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Strictly above 100, so a record with an LDL of exactly 100 goes to the button
                // below. The two ALTO buttons split the ALTO records without overlap.
                RefreshGridAssistiti(sender, listAssistitiLivelloRCVPreTrattamentoECLDL.Where(scheda => scheda.ColesteroloLDL > 100 && scheda.RCVPreTrattamento.ToUpper() == "ALTO").ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Includes 100 itself, the complement of the > 100 test above for the same risk
                // level.
                RefreshGridAssistiti(sender, listAssistitiLivelloRCVPreTrattamentoECLDL.Where(scheda => scheda.ColesteroloLDL <= 100 && scheda.RCVPreTrattamento.ToUpper() == "ALTO").ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Threshold is 70 for MOLTO ALTO: 71 is shown here, and 70 goes to the button
                // below.
                RefreshGridAssistiti(sender, listAssistitiLivelloRCVPreTrattamentoECLDL.Where(scheda => scheda.ColesteroloLDL > 70 && scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO").ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Because && short-circuits, ToUpper runs only for records that pass the LDL test.
                // A null RCVPreTrattamento therefore throws, and sends null to the grid, only when
                // that record's LDL satisfies the first condition. The same holds for the three
                // buttons above.
                RefreshGridAssistiti(sender, listAssistitiLivelloRCVPreTrattamentoECLDL.Where(scheda => scheda.ColesteroloLDL <= 70 && scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO").ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Total button, showing the unfiltered managed list.
        /// </summary>
        private void btnFiltraTotalePazientiTrattati_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiGestitiConQuick);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Base list for patients on lipid-lowering therapy. The bands below test the current
        /// ColesteroloLDL with the same 70/100/130/160 limits as the general LDL buttons.
        /// </summary>
        private void btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzanti_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiIpocolesterolemizzanti);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiIpocolesterolemizzanti.Where(scheda => scheda.ColesteroloLDL >= 160).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The upper bound is written first, but the band is still [130,160): 130 is
                // included and 160 is excluded.
                RefreshGridAssistiti(sender, listAssistitiIpocolesterolemizzanti.Where(scheda => scheda.ColesteroloLDL < 160 && scheda.ColesteroloLDL >= 130).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiIpocolesterolemizzanti.Where(scheda => scheda.ColesteroloLDL < 130 && scheda.ColesteroloLDL >= 100).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: both 70 and 99 are included, while 100 goes to the 100–130 button.
                RefreshGridAssistiti(sender, listAssistitiIpocolesterolemizzanti.Where(scheda => scheda.ColesteroloLDL < 100 && scheda.ColesteroloLDL >= 70).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Values under 70 only, which completes the five-way split of this list.
                RefreshGridAssistiti(sender, listAssistitiIpocolesterolemizzanti.Where(scheda => scheda.ColesteroloLDL < 70).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Base list for antihypertensive therapy. Only two PAS bands follow, and neither includes
        /// values above 140.
        /// </summary>
        private void btnFiltraPercentualePazientiTrattatiConAntipertensivi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiTerapiaIpertensiva);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS140_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Upper limit inclusive, lower limit exclusive: 140 shows here and 130 does not,
                // while 141 appears under neither PAS button.
                RefreshGridAssistiti(sender, listAssistitiTerapiaIpertensiva.Where(scheda => scheda.PAS <= 140 && scheda.PAS > 130).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        private void btnFiltraPercentualePazientiTrattatiConAntipertensiviEPAS130_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Includes 130 and everything below it, which completes the split at 130 with the
                // button above.
                RefreshGridAssistiti(sender, listAssistitiTerapiaIpertensiva.Where(scheda => scheda.PAS <= 130).ToList());
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }

        /// <summary>
        /// Shows the prepared coronary list unchanged. As with the other field-only buttons, the
        /// catch runs only if RefreshGridAssistiti throws.
        /// </summary>
        private void btnFiltraPercentualePazientiConCoronopatia_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RefreshGridAssistiti(sender, listAssistitiCoronopatia);
            }
            catch
            {
                RefreshGridAssistiti(sender, null);
            }
        }
    }
}
