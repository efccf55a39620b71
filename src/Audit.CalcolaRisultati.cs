/*
 * Builds the audit figures shown in the Audit window from the XML document in elencoPazienti,
 * optionally narrowed to the SchedaDislipidemie cards whose Autore matches the chosen doctor.
 * Every statistic follows one path: a LINQ query filters SchedaDislipidemie elements by one or
 * more recorded values, wraps each match in an Assistito, sorts by DataVisita descending and
 * removes duplicates with AssistitiComparer. The result is copied into one of the window's list
 * fields. Its size, divided by the count of all distinct entries, goes into a label's Content as a
 * P2 percentage, with the raw count as text in the label's Tag. Any exception during the
 * calculation is reported in a single error message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.Mail;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Xml.Linq;
using System.Data;
using System.Xml.XPath;
using CarlosAg.ExcelXmlWriter;

namespace Quick_Dislipidemie_2
{
	/// <summary>
	/// Interaction logic for Audit.xaml
	/// </summary>
	public partial class Audit : Window
	{
		
		/// <summary>
		/// Recomputes every audit label and list field it touches, either for one doctor or for all
		/// cards when medico is "Tutti". The Autore comparison is exact and case-sensitive, so a
		/// name that differs only in case or spacing selects no cards and every count becomes zero.
		/// It reads elencoPazienti and the two totals text boxes, and it overwrites the list fields
		/// and labels. A second call for another doctor replaces these values; nothing carries over
		/// between calls.
		/// </summary>
		private void CalcolaRisultati(string medico)
		{
            // Starts empty. The per-doctor branch fills it with copied cards, while the "Tutti"
            // branch discards it and points it at elencoPazienti itself.
            XDocument SchedaMedico = new XDocument();

            if (medico != "Tutti")
            { //se il medico non è generico, prendo i soli elementi xml (schede) con l'autore specificato

                // Cards without an Autore element are skipped by the null test before .Value is
                // read, so they never match a named doctor but are included under "Tutti". The
                // query is deferred and only runs when the foreach below enumerates it.
                IEnumerable<XElement> result = 
                    (from scheda in (elencoPazienti.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                    where (scheda.Element("Autore") != null) &&
                    (scheda.Element("Autore").Value == medico)
                    select scheda);
 
                //creo l'xml contenente solo le schede del medico specifico
                SchedaMedico.AddFirst(new XElement("SchedeDislipidemie"));
                // Root is the SchedeDislipidemie element added just above. All later queries start
                // from SchedaMedico.Elements("SchedeDislipidemie"), so they find the filtered
                // cards in the same shape as the full document.
                XElement root = SchedaMedico.Root;
                // With no matching cards the root stays empty, and every query below yields
                // nothing.
                foreach (var scheda in result)
                {//riempio l'xml medico con le schede selezionate
                    // new XElement(scheda) deep-copies the card, so the per-doctor document shares
                    // no nodes with elencoPazienti, and building it leaves the full list
                    // unchanged.
                    root.Add(new XElement(scheda));
                }
            }
            else
            {//altrimenti, inserisco tutti i nodi
                // The full document is used by reference, not copied. If elencoPazienti is null,
                // SchedaMedico becomes null and the check below skips the whole calculation,
                // leaving labels and list fields as they were.
                SchedaMedico = elencoPazienti;
            }

            // These are throwaway out targets for the TryParse checks inside the queries, and
            // their values are never read. A TryParse only decides whether a later Convert call on
            // the same text will succeed. All queries share these variables, which does no harm
            // because each query finishes on this thread before the next one starts.
            double tryDouble;
            bool tryBool;
            DateTime tryData;

            // Only the "Tutti" path can reach this point with null. Everything inside the try
            // shares one catch, so a failure part-way leaves earlier labels and list fields
            // updated and later ones holding their previous values.
            if (SchedaMedico != null)
                try
                {
                    // This is the base population for every percentage. Sorting by DataVisita
                    // descending before Distinct matters: Distinct keeps the first element of each
                    // group the comparer treats as equal, so the surviving Assistito comes from
                    // the most recent visit. OrderByDescending is stable, so cards with equal
                    // dates keep document order. For example, with an older and a newer card that
                    // compare equal, only the newer one is kept. The query is not materialized, so
                    // every later Count() re-reads the XML, builds new Assistito objects and sorts
                    // again.
                    IEnumerable<Assistito> schede_distinct =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // ToList takes a snapshot, and listView binds to it below. The list fields
                    // filled in this method are separate from the lazily evaluated queries that
                    // produce them.
                    this.listAssistitiGestitiConQuick = schede_distinct.ToList();

                    // Count() gives the number of entries left after Distinct, not the number of
                    // cards, so four cards the comparer treats as equal count once. Content and
                    // Tag get the same text here. Each of the eleven totals labels below repeats
                    // this text, and every call enumerates the query again.
                    labelRisultatoTotalePazienti.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazienti.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiUnaRegistrazione.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiUnaRegistrazione.Tag = schede_distinct.Count().ToString();


                    labelRisultatoTotalePazientiEta.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiEta.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiSesso.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiSesso.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiDiabete.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiDiabete.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiFumo.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiFumo.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiRischioCV.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiRischioCV.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiBMI.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiBMI.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiTrattati.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiTrattati.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiColesterolo.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiColesterolo.Tag = schede_distinct.Count().ToString();

                    labelRisultatoTotalePazientiFRMultipli.Content = schede_distinct.Count().ToString();
                    labelRisultatoTotalePazientiFRMultipli.Tag = schede_distinct.Count().ToString();


                    // Binds the snapshot list, so the view shows one row per distinct entry, most
                    // recent visit first.
                    listView.ItemsSource = listAssistitiGestitiConQuick;

                    // Prevalence comes from the two text boxes, not from the XML. For example, 150
                    // in textBoxTotaleDislipidemie and 1000 in textBoxTotaleAssistiti give 0.15,
                    // shown as 15.00 percent in the current culture's format. The empty catch
                    // swallows parse failures such as non-numeric text, so the label keeps its
                    // previous content and the rest of the calculation continues.
                    try
                        {
                        if (textBoxTotaleAssistiti.Text != "" && textBoxTotaleDislipidemie.Text != "" && (Convert.ToDouble(textBoxTotaleAssistiti.Text) > 0))
                        {
                        labelPrevalenzaDislipidemie.Content = (double.Parse(textBoxTotaleDislipidemie.Text) / double.Parse(textBoxTotaleAssistiti.Text)).ToString("P2");
                        }
                    }
                        catch { }

                    ///ETA MEDIA
                    IEnumerable<Assistito> schede_Eta =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("Eta") != null) && (double.TryParse(scheda.Element("Eta").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Only cards whose Eta text parses as a number enter schede_Eta. Filtering
                    // happens per card before Distinct. So if a patient's newest card lacks Eta
                    // but an older card has it, the patient still counts, represented by that
                    // older card.
                    this.listAssistitiConRilevazioneEta = schede_Eta.ToList();

                    // Any() guards Average, which throws on an empty sequence; with no ages the
                    // label shows 0 formatted N2. The mean is taken over distinct entries, one
                    // value per comparer group, read from the Età property. For example, values
                    // 60, 70 and 75 average to 68.33.
                    labelEtaMedia.Content = (schede_Eta.Any() ? schede_Eta.Average(scheda => scheda.Età) : 0).ToString("N2");
                    labelPercentualeRilevazioneEta.Content = (Convert.ToDouble(schede_Eta.Count()) / schede_distinct.Count()).ToString("P2");
                    // Tag holds the numerator as plain text next to the formatted percentage in
                    // Content. Every label below follows this Content and Tag pairing.
                    labelPercentualeRilevazioneEta.Tag = schede_Eta.Count().ToString();


                    ///PERC SESSO
                    IEnumerable<Assistito> schede_rilevate_sesso =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("Sesso") != null) && ((scheda.Element("Sesso").Value.ToUpper() == "F" || scheda.Element("Sesso").Value.ToUpper() == "M"))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Only M or F is accepted, in either case, using a culture-sensitive ToUpper.
                    // Any other value, including an empty one, leaves the card out. Such cards
                    // lower the coverage percentage but play no part in the M and F split below.
                    this.listAssistitiConRilevazioneSesso = schede_rilevate_sesso.ToList();

                    labelPercentualeRilevazioneSesso.Content = (Convert.ToDouble(schede_rilevate_sesso.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualeRilevazioneSesso.Tag = schede_rilevate_sesso.Count().ToString();

                    // Reads the Sesso property of the kept Assistito and uppercases it again,
                    // because the XML filter also accepted lower-case m and f.
                    int maschi = schede_rilevate_sesso.Where(scheda => scheda.Sesso.ToUpper() == "M").Count();

                    // The male and female shares are divided by the entries with a recorded Sesso,
                    // not by all distinct entries, so together they make 100 percent whenever any
                    // exist. For example, 30 M and 20 F give 60.00 and 40.00 percent. With none,
                    // the else branch writes the fixed texts instead of dividing by zero.
                    if (schede_rilevate_sesso.Count() > 0)
                    {
                        labelPercentualeMaschi.Content = (Convert.ToDouble(maschi) / schede_rilevate_sesso.Count()).ToString("P2");
                        labelPercentualeMaschi.Tag = maschi.ToString();
                    }
                    else
                    {
                        // Fixed text, so the empty case shows 0% with no decimals, unlike a
                        // computed P2 value.
                        labelPercentualeMaschi.Content = "0%";
                        labelPercentualeMaschi.Tag = "0";
                    }

                    int femmine = schede_rilevate_sesso.Where(scheda => scheda.Sesso.ToUpper() == "F").Count();

                    // Tests the same count as the male block, so both blocks always take the same
                    // branch.
                    if (schede_rilevate_sesso.Count() > 0)
                    {
                        labelPercentualeFemmine.Content = (Convert.ToDouble(femmine) / schede_rilevate_sesso.Count()).ToString("P2");
                        labelPercentualeFemmine.Tag = femmine.ToString();
                    }
                    else
                    {
                        labelPercentualeFemmine.Content = "0%";
                        labelPercentualeFemmine.Tag = "0";
                    }


                    ///DIABETE
                    IEnumerable<Assistito> schede_diabete =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("Diabete") != null) && (bool.TryParse(scheda.Element("Diabete").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("Diabete").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // bool.TryParse runs before Convert.ToBoolean, so text such as "yes" or an
                    // empty value excludes the card instead of throwing. Parsing accepts true or
                    // false in any case, with surrounding whitespace. Because filtering comes
                    // before Distinct, a patient counts if any of their cards has Diabete true,
                    // not only the newest.
                    this.listAssistitiDiabetici = schede_diabete.ToList();

                    // The denominator is all distinct entries, so this is a share of the whole
                    // population rather than of entries with Diabete recorded.
                    labelPercentualePazientiConDiabete.Content = (Convert.ToDouble(schede_diabete.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConDiabete.Tag = schede_diabete.Count().ToString();


                    ///PREGRESSO INFARTO
                    IEnumerable<Assistito> schede_pregresso_infarto =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("PregressoInfarto") != null) && (bool.TryParse(scheda.Element("PregressoInfarto").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("PregressoInfarto").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Applies the same any-card boolean rule to PregressoInfarto.
                    this.listAssistitiPregressoInfarto = schede_pregresso_infarto.ToList();

                    labelPercentualePazientiConPregressoInfarto.Content = (Convert.ToDouble(schede_pregresso_infarto.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConPregressoInfarto.Tag = schede_pregresso_infarto.Count().ToString();

                    ///DIABETICI E PREGRESSO INFARTO
                    IEnumerable<Assistito> schede_diabetici_ed_infartuati =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("Diabete") != null) && (bool.TryParse(scheda.Element("Diabete").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                            (scheda.Element("PregressoInfarto") != null) && (bool.TryParse(scheda.Element("PregressoInfarto").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("PregressoInfarto").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());


                    // Both flags must be true on the same card. A patient with Diabete true on one
                    // card and PregressoInfarto true only on another is left out, so this count
                    // can be lower than the overlap of the two lists above.
                    this.listAssistitiDiabeticiEPregressoInfarto = schede_diabetici_ed_infartuati.ToList();

                    labelPercentualePazientiConDiabeteEPregressoInfarto.Content = (Convert.ToDouble(schede_diabetici_ed_infartuati.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConDiabeteEPregressoInfarto.Tag = schede_diabetici_ed_infartuati.Count().ToString();

                    //EVENTI CARDIOVASCOLARI

                    IEnumerable<Assistito> schede_coronopatia =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("EventiCVNota13") != null) && (bool.TryParse(scheda.Element("EventiCVNota13").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("EventiCVNota13").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Reads the EventiCVNota13 element, while the list field and label use the
                    // Coronopatia name. The boolean rule is the same as for Diabete.
                    this.listAssistitiCoronopatia = schede_coronopatia.ToList();

                    labelPercentualePazientiConCoronopatia.Content = (Convert.ToDouble(schede_coronopatia.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCoronopatia.Tag = schede_coronopatia.Count().ToString();


                    ///DISLIPIDEMIE FAMILIARI
                    IEnumerable<Assistito> schede_dislipidemia_familiare =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("DislipidemiaFamiliare") != null) && (bool.TryParse(scheda.Element("DislipidemiaFamiliare").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("DislipidemiaFamiliare").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Applies the any-card true rule to DislipidemiaFamiliare.
                    this.listAssistitiDislipidemiaFamiliare = schede_dislipidemia_familiare.ToList();

                    labelPercentualePazientiConDislipidemiaFamiliare.Content = (Convert.ToDouble(schede_dislipidemia_familiare.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConDislipidemiaFamiliare.Tag = schede_dislipidemia_familiare.Count().ToString();

                    ///IPERLIPIDEMIA FARMACOLOGICA
                    IEnumerable<Assistito> schede_iperlipidemia_farmaci =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("IperlipidemiaFarmacologica") != null) && (bool.TryParse(scheda.Element("IperlipidemiaFarmacologica").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("IperlipidemiaFarmacologica").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Applies the any-card true rule to IperlipidemiaFarmacologica. The label name
                    // says DaFarmaci.
                    this.listAssistitiIperlipidemiaFarmacologica = schede_iperlipidemia_farmaci.ToList();

                    labelPercentualePazientiConIperlipidemiaDaFarmaci.Content = (Convert.ToDouble(schede_iperlipidemia_farmaci.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConIperlipidemiaDaFarmaci.Tag = schede_iperlipidemia_farmaci.Count().ToString();


                    ///IPERLIPIDEMIA IRC
                    IEnumerable<Assistito> schede_iperlipidemia_irc =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("IperlipidemiaIRC") != null) && (bool.TryParse(scheda.Element("IperlipidemiaIRC").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("IperlipidemiaIRC").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Applies the any-card true rule to IperlipidemiaIRC.
                    this.listAssistitiIperlipidemiaIRC = schede_iperlipidemia_irc.ToList();

                    labelPercentualePazientiConIperlipidemiaIRC.Content = (Convert.ToDouble(schede_iperlipidemia_irc.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConIperlipidemiaIRC.Tag = schede_iperlipidemia_irc.Count().ToString();


                    ///PRECEDENTI EVENTI CV
                    IEnumerable<Assistito> schede_eventi_cv =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("PrecedentiEventiCardiovascolari") != null) && (bool.TryParse(scheda.Element("PrecedentiEventiCardiovascolari").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("PrecedentiEventiCardiovascolari").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Applies the any-card true rule to PrecedentiEventiCardiovascolari. This list
                    // is separate from the EventiCVNota13 one, so an entry can appear in either,
                    // both or neither.
                    this.listAssistitiPrecedentiEventiCardiovascolari = schede_eventi_cv.ToList();

                    labelPercentualePazientiConPrecedentiEventiCardiovascolari.Content = (Convert.ToDouble(schede_eventi_cv.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConPrecedentiEventiCardiovascolari.Tag = schede_eventi_cv.Count().ToString();

                    ///FUMO
                    IEnumerable<Assistito> schede_fumatori =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("Fumo") != null) && (bool.TryParse(scheda.Element("Fumo").Value, out tryBool)) && (Convert.ToBoolean(scheda.Element("Fumo").Value) == true)
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Smokers are those with Fumo true on any card. The two sex-split counts below
                    // both re-enumerate this query.
                    this.listAssistitiFumatori = schede_fumatori.ToList();

                    labelPercentualePazientiFumatori.Content = (Convert.ToDouble(schede_fumatori.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiFumatori.Tag = schede_fumatori.Count().ToString();

                    //fumatori M
                    labelPercentualePazientiFumatoriMaschi.Content = (Convert.ToDouble(schede_fumatori.Count(scheda => scheda.Sesso.ToUpper() == "M")) / schede_distinct.Count()).ToString("P2");
                    // Male smokers are divided by all distinct entries, not by smokers and not by
                    // males. So the M and F shares add up to the smokers' share above only when
                    // every smoker has Sesso M or F. Sesso is read from the Assistito of the card
                    // that survived Distinct.
                    labelPercentualePazientiFumatoriMaschi.Tag = schede_fumatori.Count(scheda => scheda.Sesso.ToUpper() == "M").ToString();

                    //fumatori F
                    labelPercentualePazientiFumatoriFemmine.Content = (Convert.ToDouble(schede_fumatori.Count(scheda => scheda.Sesso.ToUpper() == "F")) / schede_distinct.Count()).ToString("P2");
                    // Each Count(predicate) re-runs the smokers query, so Content and Tag come
                    // from two separate enumerations of the same unchanged data.
                    labelPercentualePazientiFumatoriFemmine.Tag = schede_fumatori.Count(scheda => scheda.Sesso.ToUpper() == "F").ToString();



                    ///PA
                    IEnumerable<Assistito> schede_PAS =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("PASistolicaPrimaMisurazione") != null) && (double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // A card counts once PASistolicaPrimaMisurazione parses as a number. The value
                    // itself is not range-checked here, so any parsable number counts as recorded.
                    this.listAssistitiPAS = schede_PAS.ToList();

                    labelPercentualePazientiPAS.Content = (Convert.ToDouble(schede_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiPAS.Tag = schede_PAS.Count().ToString();


                    // Same rule on PADiastolicaPrimaMisurazione. The two lists are independent, so
                    // an entry may be in one and not the other.
                    IEnumerable<Assistito> schede_PAD =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("PADiastolicaPrimaMisurazione") != null) && (double.TryParse(scheda.Element("PADiastolicaPrimaMisurazione").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    this.listAssistitiPAD = schede_PAD.ToList();

                    labelPercentualePazientiPAD.Content = (Convert.ToDouble(schede_PAD.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiPAD.Tag = schede_PAD.Count().ToString();

                    ///BMI
                    IEnumerable<Assistito> schede_BMI =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("BMI") != null) && (double.TryParse(scheda.Element("BMI").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // schede_BMI is reused below for the BMI bands, so its filter defines the
                    // population those bands draw from.
                    this.listAssistitiBMI = schede_BMI.ToList();

                    labelPercentualePazientiBMI.Content = (Convert.ToDouble(schede_BMI.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiBMI.Tag = schede_BMI.Count().ToString();


                    ///COLESTEROLO TOTALE
                    IEnumerable<Assistito> schede_CT =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("ColesteroloTotale") != null) && (double.TryParse(scheda.Element("ColesteroloTotale").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Here the label is set before the list field, the reverse of most blocks. The
                    // order has no effect because both read the same unchanged query.
                    labelPercentualePazientiColesteroloTotale.Content = (Convert.ToDouble(schede_CT.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiColesteroloTotale.Tag = schede_CT.Count().ToString();

                    this.listAssistitiColesteroloTotale = schede_CT.ToList();
                    
                    ///HDL
                    IEnumerable<Assistito> schede_HDL =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("ColesteroloHDL") != null) && (double.TryParse(scheda.Element("ColesteroloHDL").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Coverage of ColesteroloHDL, using the numeric-parse rule. No bands are
                    // computed from this set.
                    labelPercentualePazientiColesteroloHDL.Content = (Convert.ToDouble(schede_HDL.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiColesteroloHDL.Tag = schede_HDL.Count().ToString();

                    this.listAssistitiColesteroloHDL = schede_HDL.ToList();

                    ///TRIGLICERIDI
                    IEnumerable<Assistito> schede_TRIG =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("Trigliceridemia") != null) && (double.TryParse(scheda.Element("Trigliceridemia").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Coverage of Trigliceridemia, using the numeric-parse rule.
                    labelPercentualePazientiTrigliceridemia.Content = (Convert.ToDouble(schede_TRIG.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrigliceridemia.Tag = schede_TRIG.Count().ToString();

                    this.listAssistitiTrigliceridemia = schede_TRIG.ToList();

                    ///CLDL
                    IEnumerable<Assistito> schede_CLDL =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("ColesteroloLDL") != null) && (double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // schede_CLDL is the source of the five LDL bands further down and of their
                    // header label.
                    labelPercentualePazientiColesteroloLDL.Content = (Convert.ToDouble(schede_CLDL.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiColesteroloLDL.Tag = schede_CLDL.Count().ToString();

                    this.listAssistitiColesteroloLDL = schede_CLDL.ToList();

                    ///CLDL PRE TRATTAMENTO
                    IEnumerable<Assistito> schede_CLDL_pre =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("LivelloLDLPreTrattamento") != null) && (double.TryParse(scheda.Element("LivelloLDLPreTrattamento").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Cards whose LivelloLDLPreTrattamento parses as a number feed the
                    // pre-treatment bands later on. The label name uses LivelloCLDL.
                    labelPercentualePazientiLivelloCLDL.Content = (Convert.ToDouble(schede_CLDL_pre.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiLivelloCLDL.Tag = schede_CLDL_pre.Count().ToString();

                    this.listAssistitiLivelloLDLPreTrattamento = schede_CLDL_pre.ToList();

                    ///CAF
                    IEnumerable<Assistito> schede_CAF =
                       (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                        where (scheda.Element("CirconferenzaAddome") != null) && (double.TryParse(scheda.Element("CirconferenzaAddome").Value, out tryDouble))
                        select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Coverage of CirconferenzaAddome. The sex-specific threshold labels below
                    // draw on this set.
                    labelPercentualePazientiCirconferenzaAddome.Content = (Convert.ToDouble(schede_CAF.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiCirconferenzaAddome.Tag = schede_CAF.Count().ToString();

                    this.listAssistitiCirconferenzaAddome = schede_CAF.ToList();


                    ///PERC PAZIENTI CON DATI SU BMI
                    labelPercentualePazientiConBMI.Content = (Convert.ToDouble(schede_BMI.Count()) / schede_distinct.Count()).ToString("P2");
                    // Puts the BMI coverage into a second label, built from the same query as
                    // labelPercentualePazientiBMI, so the two always show the same value.
                    labelPercentualePazientiConBMI.Tag = schede_BMI.Count().ToString();

                    // The four bands split the BMI property into 30 or more, 27 to under 30, 25 to
                    // under 27, and under 25; together these cover every number without overlap.
                    // For example, 27.0 falls in the 27-30 band and 24.9 in the under-25 band.
                    // Each band is divided by all distinct entries, so the four percentages add up
                    // to BMI coverage, not to 100.
                    labelPercentualePazientiConBMIMag30.Content = (Convert.ToDouble(schede_BMI.Count(scheda => scheda.BMI >= 30)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConBMIMag30.Tag = schede_BMI.Count(scheda => scheda.BMI >= 30).ToString();

                    labelPercentualePazientiConBMIFra27e30.Content = (Convert.ToDouble(schede_BMI.Count(scheda => scheda.BMI < 30 && scheda.BMI >= 27)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConBMIFra27e30.Tag = schede_BMI.Count(scheda => scheda.BMI < 30 && scheda.BMI >= 27).ToString();

                    // The lower bound is inclusive and the upper exclusive, so 25.0 is here and
                    // 27.0 is in the band above.
                    labelPercentualePazientiConBMIFra25e27.Content = (Convert.ToDouble(schede_BMI.Count(scheda => scheda.BMI < 27 && scheda.BMI >= 25)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConBMIFra25e27.Tag = schede_BMI.Count(scheda => scheda.BMI < 27 && scheda.BMI >= 25).ToString();

                    labelPercentualePazientiConBMIMin25.Content = (Convert.ToDouble(schede_BMI.Count(scheda => scheda.BMI < 25)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConBMIMin25.Tag = schede_BMI.Count(scheda => scheda.BMI < 25).ToString();

                    ///perc pazienti con dati su CAF
                    labelPercentualePazientiConCAMag102.Content = (Convert.ToDouble(schede_CAF.Count(scheda => scheda.Sesso.ToUpper() == "M" && scheda.CirconferenzaAddome >= 102)) / schede_distinct.Count()).ToString("P2");
                    // Males count at CirconferenzaAddome of 102 or more, females at 88 or more. An
                    // entry with any other Sesso value falls in neither label. Both are divided by
                    // all distinct entries, not by males or females.
                    labelPercentualePazientiConCAMag102.Tag = schede_CAF.Count(scheda => scheda.Sesso.ToUpper() == "M" && scheda.CirconferenzaAddome >= 102).ToString();

                    labelPercentualePazientiConCAMag88.Content = (Convert.ToDouble(schede_CAF.Count(scheda => scheda.Sesso.ToUpper() == "F" && scheda.CirconferenzaAddome >= 88)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCAMag88.Tag = schede_CAF.Count(scheda => scheda.Sesso.ToUpper() == "F" && scheda.CirconferenzaAddome >= 88).ToString();

                    ///perc pazienti con calcolo ISS
                    IEnumerable<Assistito> schede_RCV =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVCartaCuoreISS") != null && scheda.Element("CalcoloRCVCartaCuoreISS").Value != string.Empty && scheda.Element("CalcoloRCVCartaCuoreISS").Value.ToUpper() != "NON VALUTABILE")
                         || (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble))
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    
                    // A card enters schede_RCV if it has either a usable CalcoloRCVCartaCuoreISS
                    // text (present, non-empty and not "NON VALUTABILE" in any case) or a numeric
                    // CalcoloRCVIndividualeCuoreISS. The OR is evaluated per card before Distinct.
                    // So this count is at least the larger of the two separate counts below and at
                    // most their sum.
                    labelPercentualePazientiConRegistrazioneRCVISS.Content = (Convert.ToDouble(schede_RCV.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRegistrazioneRCVISS.Tag = schede_RCV.Count().ToString();

                    this.listAssistitiRCVCartaORCVIndividuale = schede_RCV.ToList();


                    // Any non-empty text other than NON VALUTABILE counts as a carta result, so a
                    // value outside the four bands below still raises this count.
                    IEnumerable<Assistito> schede_rcv_carta =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVCartaCuoreISS") != null && scheda.Element("CalcoloRCVCartaCuoreISS").Value != string.Empty && scheda.Element("CalcoloRCVCartaCuoreISS").Value.ToUpper() != "NON VALUTABILE")
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    labelPercentualePazientiConCalcoloRCVCartaISS.Content = (Convert.ToDouble(schede_rcv_carta.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCalcoloRCVCartaISS.Tag = schede_rcv_carta.Count().ToString();

                    this.listAssistitiRCVCarta = schede_rcv_carta.ToList();

                    // Requires only that the value parses as a number. The bands below then read
                    // it through the RCVIndividuale property.
                    IEnumerable<Assistito> schede_rcv_individuale =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble))
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    labelPercentualePazientiConCalcoloRCVIndividualeISS.Content = (Convert.ToDouble(schede_rcv_individuale.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCalcoloRCVIndividualeISS.Tag = schede_rcv_individuale.Count().ToString();

                    this.listAssistitiRCVIndividuale = schede_rcv_individuale.ToList();

                    ///pazienti con RCV pre ttmt
                    IEnumerable<Assistito> schede_RCV_pre_tttm =
                   (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                    where (scheda.Element("LivelloRCVPreTrattamento") != null) &&
                    ((scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "ALTO") || (scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MOLTO ALTO") ||
                    (scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MEDIO") || (scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "BASSO"))
                    select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Only the four accepted levels count: ALTO, MOLTO ALTO, MEDIO and BASSO,
                    // compared after ToUpper. Any other text is treated as not recorded. Only ALTO
                    // and MOLTO ALTO get their own share labels below.
                    labelPercentualePazientiConRegistrazioneLivelloRCVISS.Content = (Convert.ToDouble(schede_RCV_pre_tttm.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRegistrazioneLivelloRCVISS.Tag = schede_RCV_pre_tttm.Count().ToString();

                    this.listAssistitiRCVPreTrattamento = schede_RCV_pre_tttm.ToList();

                    ///caratteristiche RCV
                    labelPercentualePazientiRCVCartaISS5.Content = (Convert.ToDouble(schede_rcv_carta.Count(scheda => scheda.RCVCarta.ToUpper() == "SOTTO 5%")) / schede_distinct.Count()).ToString("P2");
                    // The carta bands compare RCVCarta as text. "SOTTO 5%" and "OLTRE 30%" are
                    // compared after ToUpper; the three middle ranges are compared as given, since
                    // they contain no letters. A carta value that matches none of these strings is
                    // in schede_rcv_carta but in no band.
                    labelPercentualePazientiRCVCartaISS5.Tag = schede_rcv_carta.Count(scheda => scheda.RCVCarta.ToUpper() == "SOTTO 5%").ToString();

                    // The 5-20 label merges three stored ranges. For example, one entry each with
                    // 5-10%, 10-15% and 15-20% gives a count of 3.
                    labelPercentualePazientiRCVCartaISS5_20.Content = (Convert.ToDouble(schede_rcv_carta.Count(scheda => scheda.RCVCarta == "5-10%" || scheda.RCVCarta == "10-15%" || scheda.RCVCarta == "15-20%")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVCartaISS5_20.Tag = schede_rcv_carta.Count(scheda => scheda.RCVCarta == "5-10%" || scheda.RCVCarta == "10-15%" || scheda.RCVCarta == "15-20%").ToString();

                    labelPercentualePazientiRCVCartaISS20_30.Content = (Convert.ToDouble(schede_rcv_carta.Count(scheda => scheda.RCVCarta == "20-30%")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVCartaISS20_30.Tag = schede_rcv_carta.Count(scheda => scheda.RCVCarta == "20-30%").ToString();

                    labelPercentualePazientiRCVCartaISS30.Content = (Convert.ToDouble(schede_rcv_carta.Count(scheda => scheda.RCVCarta.ToUpper() == "OLTRE 30%")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVCartaISS30.Tag = schede_rcv_carta.Count(scheda => scheda.RCVCarta.ToUpper() == "OLTRE 30%").ToString();

                    // Individual values are banded as under 3, 3 to under 20, 20 to under 30, and
                    // 30 or more, which together cover every number. For example, exactly 20 lands
                    // in 20_30 and 2.99 in the under-3 band.
                    labelPercentualePazientiRCVIndividualeISS3.Content = (Convert.ToDouble(schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale < 3)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVIndividualeISS3.Tag = schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale < 3).ToString();

                    labelPercentualePazientiRCVIndividualeISS3_20.Content = (Convert.ToDouble(schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale >= 3 && scheda.RCVIndividuale < 20)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVIndividualeISS3_20.Tag = schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale >= 3 && scheda.RCVIndividuale < 20).ToString();

                    labelPercentualePazientiRCVIndividualeISS20_30.Content = (Convert.ToDouble(schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale >= 20 && scheda.RCVIndividuale < 30)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVIndividualeISS20_30.Tag = schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale >= 20 && scheda.RCVIndividuale < 30).ToString();

                    labelPercentualePazientiRCVIndividualeISS30.Content = (Convert.ToDouble(schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale >= 30)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiRCVIndividualeISS30.Tag = schede_rcv_individuale.Count(scheda => scheda.RCVIndividuale >= 30).ToString();

                    // Shares of the pre-treatment levels are again over all distinct entries, not
                    // over those with a level recorded. The values MEDIO and BASSO have no label.
                    labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Content = (Convert.ToDouble(schede_RCV_pre_tttm.Count(scheda => scheda.RCVPreTrattamento.ToUpper() == "ALTO")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConLivelloRCVPreTrattamentoAlto.Tag = schede_RCV_pre_tttm.Count(scheda => scheda.RCVPreTrattamento.ToUpper() == "ALTO").ToString();

                    labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Content = (Convert.ToDouble(schede_RCV_pre_tttm.Count(scheda => scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConLivelloRCVPreTrattamentoMoltoAlto.Tag = schede_RCV_pre_tttm.Count(scheda => scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO").ToString();


                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (fumo+diabete+CLDDL+PAS) 
                    IEnumerable<Assistito> schede_RCV_Mag20_fumo_diabete_CLDL_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Fumo") != null && bool.TryParse(scheda.Element("Fumo").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Fumo").Value) == true) &&
                         (scheda.Element("Diabete") != null && bool.TryParse(scheda.Element("Diabete").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    this.listAssistitiRCVFumoDiabeteCLDLPAS = schede_RCV_Mag20_fumo_diabete_CLDL_PAS.ToList();

                    // The percentage is over all distinct entries. For example, 4 qualifying out
                    // of 200 entries shows 2.00 percent.
                    labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_fumo_diabete_CLDL_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100PasMag140.Tag = schede_RCV_Mag20_fumo_diabete_CLDL_PAS.Count().ToString();

                    IEnumerable<Assistito> schede_RCV_Mag20_fumo_CLDL_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Fumo") != null && bool.TryParse(scheda.Element("Fumo").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Fumo").Value) == true) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // The same as the full combination without Diabete. Per card, every condition
                    // here is also part of the full one, so each entry counted above is counted
                    // here too. All nine smaller combinations are supersets of the full one, not
                    // exclusive groups.
                    this.listAssistitiRCVFumoCLDLPAS = schede_RCV_Mag20_fumo_CLDL_PAS.ToList();

                    labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_fumo_CLDL_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20FumoCLDL100PASMag140.Tag = schede_RCV_Mag20_fumo_CLDL_PAS.Count().ToString();


                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (fumo+diabete+PAS) 
                    IEnumerable<Assistito> schede_RCV_Mag20_fumo_diabete_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Fumo") != null && bool.TryParse(scheda.Element("Fumo").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Fumo").Value) == true) &&
                         (scheda.Element("Diabete") != null && bool.TryParse(scheda.Element("Diabete").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Drops the ColesteroloLDL condition and keeps the individual value above 20,
                    // Fumo, Diabete and PAS above 140.
                    this.listAssistitiRCVFumoDiabetePAS = schede_RCV_Mag20_fumo_diabete_PAS.ToList();

                    labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_fumo_diabete_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20FumoDiabetePASMag140.Tag = schede_RCV_Mag20_fumo_diabete_PAS.Count().ToString();

                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (fumo+diabete+CLDL) 
                    IEnumerable<Assistito> schede_RCV_Mag20_fumo_diabete_CLDL =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Fumo") != null && bool.TryParse(scheda.Element("Fumo").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Fumo").Value) == true) &&
                         (scheda.Element("Diabete") != null && bool.TryParse(scheda.Element("Diabete").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Drops the PAS condition and keeps the individual value above 20, Fumo,
                    // Diabete and LDL above 100.
                    this.listAssistitiRCVFumoDiabeteCLDL = schede_RCV_Mag20_fumo_diabete_CLDL.ToList();

                    labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Content = (Convert.ToDouble(schede_RCV_Mag20_fumo_diabete_CLDL.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20FumoDiabeteCLDLMag100.Tag = schede_RCV_Mag20_fumo_diabete_CLDL.Count().ToString();

                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (diabete+CLDL+PAS) 
                    IEnumerable<Assistito> schede_RCV_Mag20_diabete_CLDL_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Diabete") != null && bool.TryParse(scheda.Element("Diabete").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Drops Fumo, so an entry is counted whatever its Fumo value, even if the
                    // element is missing.
                    this.listAssistitiRCVDiabeteCLDLPAS = schede_RCV_Mag20_diabete_CLDL_PAS.ToList();

                    labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_diabete_CLDL_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20DiabeteCLDLMag100PASMag140.Tag = schede_RCV_Mag20_diabete_CLDL_PAS.Count().ToString();

                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (fumo+PAS) 
                    IEnumerable<Assistito> schede_RCV_Mag20_fumo_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Fumo") != null && bool.TryParse(scheda.Element("Fumo").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Fumo").Value) == true) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Requires only the individual value above 20, Fumo true and PAS above 140 on
                    // the same card. This set contains every entry of the three-factor sets that
                    // include Fumo and PAS.
                    this.listAssistitiRCVFumoPAS = schede_RCV_Mag20_fumo_PAS.ToList();

                    labelPercentualePazientiConRCVMag20FumoPASMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_fumo_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20FumoPASMag140.Tag = schede_RCV_Mag20_fumo_PAS.Count().ToString();

                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (fumo+CLDL) 
                    IEnumerable<Assistito> schede_RCV_Mag20_fumo_CLDL =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Fumo") != null && bool.TryParse(scheda.Element("Fumo").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Fumo").Value) == true) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Requires only the individual value above 20, Fumo true and LDL above 100 on
                    // one card.
                    this.listAssistitiRCVFumoCLDL = schede_RCV_Mag20_fumo_CLDL.ToList();

                    labelPercentualePazientiConRCVMag20FumoCLDLMag100.Content = (Convert.ToDouble(schede_RCV_Mag20_fumo_CLDL.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20FumoCLDLMag100.Tag = schede_RCV_Mag20_fumo_CLDL.Count().ToString();

                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (diabete+CLDL) 
                    IEnumerable<Assistito> schede_RCV_Mag20_diabete_CLDL =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Diabete") != null && bool.TryParse(scheda.Element("Diabete").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Requires only the individual value above 20, Diabete true and LDL above 100
                    // on one card.
                    this.listAssistitiRCVDiabeteCLDL = schede_RCV_Mag20_diabete_CLDL.ToList();

                    labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Content = (Convert.ToDouble(schede_RCV_Mag20_diabete_CLDL.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20DiabeteCLDLMag100.Tag = schede_RCV_Mag20_diabete_CLDL.Count().ToString();


                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (diabete+PAS) 
                    IEnumerable<Assistito> schede_RCV_Mag20_diabete_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("Diabete") != null && bool.TryParse(scheda.Element("Diabete").Value, out tryBool) && Convert.ToBoolean(scheda.Element("Diabete").Value) == true) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Requires only the individual value above 20, Diabete true and PAS above 140
                    // on one card.
                    this.listAssistitiRCVDiabetePAS = schede_RCV_Mag20_diabete_PAS.ToList();

                    labelPercentualePazientiConRCVMag20DiabetePASMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_diabete_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20DiabetePASMag140.Tag = schede_RCV_Mag20_diabete_PAS.Count().ToString();

                    ///pazienti con RCV INDIVIDUALE >20 CON FR ASSOCIATI (CLDL+PAS) 
                    IEnumerable<Assistito> schede_RCV_Mag20_CLDL_PAS =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("CalcoloRCVIndividualeCuoreISS") != null && double.TryParse(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value, out tryDouble) && Convert.ToDouble(scheda.Element("CalcoloRCVIndividualeCuoreISS").Value) > 20) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble) && Convert.ToDouble(scheda.Element("ColesteroloLDL").Value) > 100) &&
                         (scheda.Element("PASistolicaPrimaMisurazione") != null && double.TryParse(scheda.Element("PASistolicaPrimaMisurazione").Value, out tryDouble) && Convert.ToDouble(scheda.Element("PASistolicaPrimaMisurazione").Value) > 140)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Requires only the individual value above 20, LDL above 100 and PAS above
                    // 140. For example, a card with 22, 101 and 141 qualifies whatever Fumo and
                    // Diabete say, even if those elements are missing.
                    this.listAssistitiRCVCLDLPAS = schede_RCV_Mag20_CLDL_PAS.ToList();

                    labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Content = (Convert.ToDouble(schede_RCV_Mag20_CLDL_PAS.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConRCVMag20CLDLMag100PASMag140.Tag = schede_RCV_Mag20_CLDL_PAS.Count().ToString();

                    ///pazienti con CLDL
                    labelPercentualePazientiConCLDL.Content = (Convert.ToDouble(schede_CLDL.Count()) / schede_distinct.Count()).ToString("P2");
                    // Repeats the LDL coverage in this section's header label, built from the same
                    // query as labelPercentualePazientiColesteroloLDL.
                    labelPercentualePazientiConCLDL.Tag = schede_CLDL.Count().ToString();
                    // The LDL bands are 160 or more, 130 to under 160, 100 to under 130, 70 to
                    // under 100, and under 70. The labels named 100_129 and 70_99 test below 130
                    // and below 100, so 129.5 lands in 100_129 and 99.5 in 70_99.
                    labelPercentualePazientiConCLDL160.Content = (Convert.ToDouble(schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 160)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDL160.Tag = schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 160).ToString();
                    labelPercentualePazientiConCLDL130_160.Content = (Convert.ToDouble(schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 130 && scheda.ColesteroloLDL < 160)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDL130_160.Tag = schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 130 && scheda.ColesteroloLDL < 160).ToString();
                    labelPercentualePazientiConCLDL100_129.Content = (Convert.ToDouble(schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 100 && scheda.ColesteroloLDL < 130)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDL100_129.Tag = schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 100 && scheda.ColesteroloLDL < 130).ToString();
                    labelPercentualePazientiConCLDL70_99.Content = (Convert.ToDouble(schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 70 && scheda.ColesteroloLDL < 100)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDL70_99.Tag = schede_CLDL.Count(scheda => scheda.ColesteroloLDL >= 70 && scheda.ColesteroloLDL < 100).ToString();
                    // The five bands together cover every ColesteroloLDL value of schede_CLDL, so
                    // their Tag counts add up to the count of labelPercentualePazientiConCLDL.
                    labelPercentualePazientiConCLDL70.Content = (Convert.ToDouble(schede_CLDL.Count(scheda => scheda.ColesteroloLDL < 70)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDL70.Tag = schede_CLDL.Count(scheda => scheda.ColesteroloLDL < 70).ToString();

                    //pazienti con CLDL pre trattamento
                    labelPercentualePazientiConCLDLPreTrattamento.Content = (Convert.ToDouble(schede_CLDL_pre.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDLPreTrattamento.Tag = schede_CLDL_pre.Count().ToString();
                    // Applies the same five boundaries to CLDLPreTrattamento, taken from
                    // schede_CLDL_pre. These bands describe the LivelloLDLPreTrattamento value,
                    // not the current ColesteroloLDL.
                    labelPercentualePazientiConCLDLPreTrattamento160.Content = (Convert.ToDouble(schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 160)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDLPreTrattamento160.Tag = schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 160).ToString();
                    labelPercentualePazientiConCLDLPreTrattamento130_160.Content = (Convert.ToDouble(schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 130 && scheda.CLDLPreTrattamento < 160)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDLPreTrattamento130_160.Tag = schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 130 && scheda.CLDLPreTrattamento < 160).ToString();
                    labelPercentualePazientiConCLDLPreTrattamento100_129.Content = (Convert.ToDouble(schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 100 && scheda.CLDLPreTrattamento < 130)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDLPreTrattamento100_129.Tag = schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 100 && scheda.CLDLPreTrattamento < 130).ToString();
                    labelPercentualePazientiConCLDLPreTrattamento70_99.Content = (Convert.ToDouble(schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 70 && scheda.CLDLPreTrattamento < 100)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDLPreTrattamento70_99.Tag = schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento >= 70 && scheda.CLDLPreTrattamento < 100).ToString();
                    // Like the current-LDL bands, these five partition every pre-treatment value,
                    // so their counts add up to the count in
                    // labelPercentualePazientiConCLDLPreTrattamento.
                    labelPercentualePazientiConCLDLPreTrattamento70.Content = (Convert.ToDouble(schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento < 70)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiConCLDLPreTrattamento70.Tag = schede_CLDL_pre.Count(scheda => scheda.CLDLPreTrattamento < 70).ToString();

                    ///perc pazienti con livello rcv e cldl
                    IEnumerable<Assistito> schede_rcv_CLDL =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where scheda.Element("LivelloRCVPreTrattamento") != null &&
                         ((scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "ALTO") || (scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MOLTO ALTO") ||
                         (scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "MEDIO") || (scheda.Element("LivelloRCVPreTrattamento").Value.ToUpper() == "BASSO")) &&
                         (scheda.Element("ColesteroloLDL") != null && double.TryParse(scheda.Element("ColesteroloLDL").Value, out tryDouble))
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // An entry needs both an accepted pre-treatment level and a numeric
                    // ColesteroloLDL on the same card. MEDIO and BASSO entries are in the list but
                    // get no label below.
                    this.listAssistitiLivelloRCVPreTrattamentoECLDL = schede_rcv_CLDL.ToList();

                    // ALTO entries split at 100, with the boundary on the lower side: exactly 100
                    // counts as 100 or less. These tests use > and <=, unlike the >= bands above.
                    // So an LDL of 100 falls in the 100_129 band there but in the AltoCLDLMin100
                    // label here.
                    labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Content = (Convert.ToDouble(schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL > 100 && scheda.RCVPreTrattamento.ToUpper() == "ALTO")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDL100.Tag = schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL > 100 && scheda.RCVPreTrattamento.ToUpper() == "ALTO").ToString();

                    labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Content = (Convert.ToDouble(schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL <= 100 && scheda.RCVPreTrattamento.ToUpper() == "ALTO")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiLivelloRCVPreTrattamentoAltoCLDLMin100.Tag = schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL <= 100 && scheda.RCVPreTrattamento.ToUpper() == "ALTO").ToString();


                    // MOLTO ALTO entries split the same way at 70: 70.0 goes to the Min70 label
                    // and 70.1 to the other.
                    labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Content = (Convert.ToDouble(schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL > 70 && scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDL70.Tag = schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL > 70 && scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO").ToString();

                    labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Content = (Convert.ToDouble(schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL <= 70 && scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO")) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiLivelloRCVPreTrattamentoMoltoAltoCLDLMin70.Tag = schede_rcv_CLDL.Count(scheda => scheda.ColesteroloLDL <= 70 && scheda.RCVPreTrattamento.ToUpper() == "MOLTO ALTO").ToString();

                    /// perc assistiti in terapia ipocolesterolemizzante
                    IEnumerable<Assistito> schede_in_terapia_ipocol =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("TerapiaIpocolesterolemizzante") != null && bool.TryParse(scheda.Element("TerapiaIpocolesterolemizzante").Value, out tryBool) && Convert.ToBoolean(scheda.Element("TerapiaIpocolesterolemizzante").Value) == true)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Counts entries with TerapiaIpocolesterolemizzante true on any card. The LDL
                    // bands below read the ColesteroloLDL property of each kept entry, without the
                    // LDL parse check used for schede_CLDL.
                    this.listAssistitiIpocolesterolemizzanti = schede_in_terapia_ipocol.ToList();

                    labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Content = (Convert.ToDouble(schede_in_terapia_ipocol.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConIpocolesterolemizzanti.Tag = (schede_in_terapia_ipocol.Count()).ToString();

                    // Uses the same boundaries as the general LDL bands, written as below-upper
                    // and at-or-above-lower. The 100_130 and 70_100 labels here match 100_129 and
                    // 70_99 there.
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Content = (Convert.ToDouble(schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL >= 160)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL160.Tag = (schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL >= 160)).ToString();

                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Content = (Convert.ToDouble(schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 160 && scheda.ColesteroloLDL >= 130)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL130_160.Tag = (schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 160 && scheda.ColesteroloLDL >= 130)).ToString();

                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Content = (Convert.ToDouble(schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 130 && scheda.ColesteroloLDL >= 100)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL100_130.Tag = (schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 130 && scheda.ColesteroloLDL >= 100)).ToString();

                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Content = (Convert.ToDouble(schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 100 && scheda.ColesteroloLDL >= 70)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70_100.Tag = (schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 100 && scheda.ColesteroloLDL >= 70)).ToString();

                    // Together the five bands share out the treated entries by their
                    // ColesteroloLDL property, each over all distinct entries rather than over the
                    // treated ones.
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Content = (Convert.ToDouble(schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 70)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConIpocolesterolemizzantiECLDL70.Tag = schede_in_terapia_ipocol.Count(scheda => scheda.ColesteroloLDL < 70).ToString();


                    /// perc assistiti in terapia antipertensiva
                    IEnumerable<Assistito> schede_in_terapia_antipertensivo =
                        (from scheda in (SchedaMedico.Elements("SchedeDislipidemie")).Elements("SchedaDislipidemie")
                         where (scheda.Element("TerapiaAntipertensivaInCorso") != null && bool.TryParse(scheda.Element("TerapiaAntipertensivaInCorso").Value, out tryBool) && Convert.ToBoolean(scheda.Element("TerapiaAntipertensivaInCorso").Value) == true)
                         select new Assistito(scheda)).OrderByDescending(scheda => scheda.DataVisita).Distinct(new AssistitiComparer());

                    // Counts entries with TerapiaAntipertensivaInCorso true on any card. The list
                    // field uses the Ipertensiva name.
                    this.listAssistitiTerapiaIpertensiva = schede_in_terapia_antipertensivo.ToList();

                    labelPercentualePazientiTrattatiConAntipertensivi.Content = (Convert.ToDouble(schede_in_terapia_antipertensivo.Count()) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConAntipertensivi.Tag = (schede_in_terapia_antipertensivo.Count()).ToString();

                    // These PAS bands put each boundary in the lower band: 130 counts as 130 or
                    // less, and 140 falls in the above-130 band. Entries above 140 have no label.
                    // For example, PAS 135 goes to the EPAS140 label.
                    labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Content = (Convert.ToDouble(schede_in_terapia_antipertensivo.Count(scheda => scheda.PAS <= 130)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConAntipertensiviEPAS130.Tag = (schede_in_terapia_antipertensivo.Count(scheda => scheda.PAS <= 130)).ToString();

                    labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Content = (Convert.ToDouble(schede_in_terapia_antipertensivo.Count(scheda => scheda.PAS <= 140 && scheda.PAS > 130)) / schede_distinct.Count()).ToString("P2");
                    labelPercentualePazientiTrattatiConAntipertensiviEPAS140.Tag = (schede_in_terapia_antipertensivo.Count(scheda => scheda.PAS <= 140 && scheda.PAS > 130)).ToString();
                }
                catch (Exception ex)
                    {
                        // Shows only the exception message, prefixed with Errore, using the window
                        // Title as the caption. The method then returns normally, and no exception
                        // reaches the caller.
                        MessageBox.Show("Errore: " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    } 		
		}


    }
}
