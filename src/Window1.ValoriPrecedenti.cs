/*
 * Fills empty or missing fields of one visit record from the same patient's earlier records in a
 * saved list file, editing the given XDocument in place and returning it. Each field has its own
 * block with the same steps: build a deferred LINQ query over the list, filter by patient code,
 * value and visit date, count the matches, then copy one value from the latest match, read through
 * an Assistito built from that record. Yes/no flags can only be raised to true and get "false"
 * when absent. Value fields are filled only when absent or exactly empty, and some must come from
 * within 180 or 360 days. All queries write one shared captured date variable, so they have to run
 * one after another, and any exception silently stops the remaining fills.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Net.NetworkInformation;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Fills blanks in a visit record from the same patient's earlier records in the saved
        /// list, matched on CodiceFiscale. Flags can only be raised to true from history. Value
        /// fields are filled only when the element is missing or exactly empty. Lab values must be
        /// at most 180 days old, and BMI and abdominal girth at most 360. Every other field may
        /// come from any earlier visit.
        /// </summary>
        XDocument RecuperaValoriPrecedenti(XDocument schedaInput)
        {
            // schedaOutput is not a copy. It refers to the same XDocument as schedaInput, so every
            // change below edits the caller's document in place. The value returned is that same
            // object.
            XDocument schedaOutput = schedaInput;

            // Any exception ends the fill silently. Edits are made in place, so fields filled
            // before the failure stay filled and later ones stay as they were. The caller gets no
            // signal and cannot tell a partial fill from a complete one.
            try
            {
                // A document with no root gives null here. The first member access below then
                // throws into the empty catch, so such input comes back untouched.
                XElement primaScheda = schedaInput.Root;

                // A missing CodiceFiscale element is treated as an empty code, which skips every
                // lookup below.
                string CF = primaScheda.Element("CodiceFiscale") != null ? primaScheda.Element("CodiceFiscale").Value : string.Empty;
                // A missing or empty DataVisita falls back to the current clock time, including
                // time of day, which shifts the day-count windows below. A DataVisita that
                // Convert.ToDateTime cannot parse throws, so nothing at all is filled.
                DateTime dataCorrente = !string.IsNullOrEmpty((string)primaScheda.Element("DataVisita")) ? Convert.ToDateTime(primaScheda.Element("DataVisita").Value) : DateTime.Now;

                // Without a patient code no earlier record can be matched, so the document is
                // returned as received.
                if (CF != string.Empty)
                {
                    // Loaded once and reused by every block below. Load builds a separate
                    // document, so edits made to schedaOutput never feed back into the history
                    // being searched. Because all queries read this in-memory copy, changes to the
                    // file during the call are not seen.
                    XDocument schedeTrattamento;
                    // The list file is read from a fixed path under the user's Documents folder
                    // and passed through ClearUpXML before loading. This test only decides whether
                    // a separator has to be inserted after the folder path. If the file is missing
                    // or unreadable, Load throws and no field is filled.
                    if (Environment.GetFolderPath(Environment.SpecialFolder.Personal).EndsWith(@"\"))
                        schedeTrattamento = System.Xml.Linq.XDocument.Load(ClearUpXML(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"belraRio\QuickDislipidemie 2\ListaSchedeDislipidemie.xml"));
                    else
                        schedeTrattamento = System.Xml.Linq.XDocument.Load(ClearUpXML(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\belraRio\QuickDislipidemie 2\ListaSchedeDislipidemie.xml"));

                    // Every filter below captures this one variable. Each predicate writes it
                    // through TryParse and reads it back within the same call. That only works
                    // while the queries are enumerated one element at a time on one thread.
                    // Running them in parallel would let one predicate overwrite the date another
                    // is about to compare.
                    DateTime resultTryDateTime = DateTime.MinValue;

                    // Risk-factor flags are one-way. A value that is not "true" in any case,
                    // including empty, may be raised to true from history. A current "true" is
                    // never looked up or changed, and an earlier "false" is never copied over it.
                    // When the element already holds "true", neither branch runs.
                    if (schedaOutput.Root.Element("Diabete") != null && schedaOutput.Root.Element("Diabete").Value.ToLower() != "true")
                    {
                        // A candidate record has the same patient code, this flag set to "true" in
                        // any case, and a parseable DataVisita no later than the visit being
                        // filled. Same-day records count, so a stored copy of this very visit can
                        // match. Later-dated records are excluded, so reopening an old visit does
                        // not pull in later history. The sort key is the DataVisita exposed by
                        // Assistito, not the date parsed in the filter. First() takes the top
                        // entry, and because the ordering is stable, entries with equal keys keep
                        // file order.
                        var schedePrecedentiDiabete = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Diabete") != null && scheda.Element("Diabete").Value != string.Empty && scheda.Element("Diabete").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                      select new Assistito(scheda) into scheda
                                                      orderby scheda.DataVisita
                                                      descending
                                                      select scheda;

                        // The query is deferred. Count() runs the filter and builds an Assistito
                        // for every match, then First() runs the whole pipeline again. Each lookup
                        // in this method therefore scans the full list twice.
                        if (schedePrecedentiDiabete.Count() > 0)
                        {
                            // Overwrites the current non-true value, such as "false" or empty,
                            // with what the Diabete property of the latest true record reports.
                            schedaOutput.Root.Element("Diabete").Value = schedePrecedentiDiabete.First().Diabete;
                        }
                    }
                    else if (schedaOutput.Root.Element("Diabete") == null)
                    {
                        // Here the element is absent altogether. The same history search runs, but
                        // unlike the branch above, the element is created whether or not a match
                        // is found.
                        var schedePrecedentiDiabete = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Diabete") != null && scheda.Element("Diabete").Value != string.Empty && scheda.Element("Diabete").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                      select new Assistito(scheda) into scheda
                                                      orderby scheda.DataVisita
                                                      descending
                                                      select scheda;

                        // The count chooses between the two adds below. First() on an empty
                        // sequence would throw into the empty catch and leave every later field
                        // unfilled. With this guard, a patient with no true Diabete record simply
                        // gets the default.
                        if (schedePrecedentiDiabete.Count() > 0)
                        {
                            // Add appends the new element as the root's last child. The element
                            // order after this call therefore depends on which fields were
                            // missing. Lookups by name are unaffected.
                            schedaOutput.Root.Add(new XElement("Diabete", schedePrecedentiDiabete.First().Diabete));
                        }
                        else
                        {
                            // With no true record in history the flag is written as "false". After
                            // a pass that does not throw, every flag element exists.
                            schedaOutput.Root.Add(new XElement("Diabete", "false"));
                        }
                    }

                    // Same one-way rule for EventiCVNota13. The copied value comes from the
                    // Assistito's CoronopatiaString, not from a property named after this element.
                    if (schedaOutput.Root.Element("EventiCVNota13") != null && schedaOutput.Root.Element("EventiCVNota13").Value.ToLower() != "true")
                    {
                        // The && chain short-circuits left to right, so TryParse runs, and
                        // overwrites resultTryDateTime, only for records that already passed the
                        // code and flag tests. The comparison with dataCorrente at the end of the
                        // same chain therefore reads the date of the record under test.
                        // DateTime.TryParse uses the current culture, like Convert.ToDateTime
                        // above, so stored and current dates are read by the same rules.
                        var schedePrecedentiEventiCV = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("EventiCVNota13") != null && scheda.Element("EventiCVNota13").Value != string.Empty && scheda.Element("EventiCVNota13").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                       select new Assistito(scheda) into scheda
                                                       orderby scheda.DataVisita
                                                       descending
                                                       select scheda;

                        // Example: the history holds four true records for this code, dated 400,
                        // 30 and 0 days before the visit and 5 days after it. The filter drops the
                        // later one and Count() returns 3. First() then takes the entry with the
                        // highest Assistito.DataVisita, which is the 0-day record when that
                        // property orders like the stored dates.
                        if (schedePrecedentiEventiCV.Count() > 0)
                        {
                            // Only the element's text is replaced. Setting Value leaves its
                            // position among the root's children and any attributes as they were.
                            // An existing "False", "no" or empty string is overwritten all the
                            // same, because none of them lower-cases to "true".
                            schedaOutput.Root.Element("EventiCVNota13").Value = schedePrecedentiEventiCV.First().CoronopatiaString;
                        }
                    }
                    else if (schedaOutput.Root.Element("EventiCVNota13") == null)
                    {
                        // Same filter as the branch above, rebuilt because that query variable is
                        // scoped to its own if block. It captures CF, dataCorrente and the shared
                        // resultTryDateTime in the same way.
                        var schedePrecedentiEventiCV = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("EventiCVNota13") != null && scheda.Element("EventiCVNota13").Value != string.Empty && scheda.Element("EventiCVNota13").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                       select new Assistito(scheda) into scheda
                                                       orderby scheda.DataVisita
                                                       descending
                                                       select scheda;

                        // Guarded as for Diabete, so an empty result falls through to the "false"
                        // default instead of throwing into the catch.
                        if (schedePrecedentiEventiCV.Count() > 0)
                        {
                            // Element returns the first child with a given name, and this branch
                            // runs only when there was none. A later lookup by this name in the
                            // same document therefore finds exactly this new element.
                            schedaOutput.Root.Add(new XElement("EventiCVNota13", schedePrecedentiEventiCV.First().CoronopatiaString));
                        }
                        else
                        {
                            // The default is the literal lower-case "false". If this document is
                            // passed through the method again, the element is present but not
                            // "true", so the history search runs once more and can still raise it.
                            schedaOutput.Root.Add(new XElement("EventiCVNota13", "false"));
                        }
                    }

                    // Same one-way rule for PregressoInfarto. The copied value is read from
                    // PregressoInfartoEventiCVNota13.
                    if (schedaOutput.Root.Element("PregressoInfarto") != null && schedaOutput.Root.Element("PregressoInfarto").Value.ToLower() != "true")
                    {
                        // Each block reads only the list and its own element of schedaOutput, so
                        // their results do not depend on one another or on block order. The other
                        // flags of a record play no part here, and a record can supply
                        // PregressoInfarto even when its EventiCVNota13 is false.
                        var schedePrecedentiInfarto = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PregressoInfarto") != null && scheda.Element("PregressoInfarto").Value != string.Empty && scheda.Element("PregressoInfarto").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                      select new Assistito(scheda) into scheda
                                                      orderby scheda.DataVisita
                                                      descending
                                                      select scheda;

                        // Count() builds an Assistito for every matching record, and First() then
                        // repeats the work. OrderBy must buffer and sort all matches before
                        // yielding one, so with N matches the constructor runs N times for the
                        // count and N more for the sorted pick.
                        if (schedePrecedentiInfarto.Count() > 0)
                        {
                            // The written text is what PregressoInfartoEventiCVNota13 returns for
                            // the chosen record, not the raw PregressoInfarto text that the filter
                            // tested.
                            schedaOutput.Root.Element("PregressoInfarto").Value = schedePrecedentiInfarto.First().PregressoInfartoEventiCVNota13;
                        }
                    }
                    else if (schedaOutput.Root.Element("PregressoInfarto") == null)
                    {
                        // Reached only when the element is missing. A present element holding
                        // "true" in any case skips both branches, and no history is read for it.
                        var schedePrecedentiInfarto = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PregressoInfarto") != null && scheda.Element("PregressoInfarto").Value != string.Empty && scheda.Element("PregressoInfarto").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                      select new Assistito(scheda) into scheda
                                                      orderby scheda.DataVisita
                                                      descending
                                                      select scheda;

                        // An empty match set leads to the "false" default below, not to an
                        // exception.
                        if (schedePrecedentiInfarto.Count() > 0)
                        {
                            // Appended after any elements added earlier in this call. A record
                            // missing several fields therefore gains them in the order the blocks
                            // run, interleaved flags and values alike.
                            schedaOutput.Root.Add(new XElement("PregressoInfarto", schedePrecedentiInfarto.First().PregressoInfartoEventiCVNota13));
                        }
                        else
                        {
                            // Written for a first visit, for a patient with no true record dated
                            // on or before this visit, and when every stored date for the patient
                            // fails to parse.
                            schedaOutput.Root.Add(new XElement("PregressoInfarto", "false"));
                        }
                    }

                    // Same one-way rule for DislipidemiaFamiliare, copied from the Assistito
                    // property of the same name.
                    if (schedaOutput.Root.Element("DislipidemiaFamiliare") != null && schedaOutput.Root.Element("DislipidemiaFamiliare").Value.ToLower() != "true")
                    {
                        // Stored flags are lower-cased before the compare, so "TRUE" or "True" in
                        // a record qualifies. No trimming is done, so a stored " true" with
                        // surrounding spaces does not.
                        var schedePrecedentiDislFamiliare = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("DislipidemiaFamiliare") != null && scheda.Element("DislipidemiaFamiliare").Value != string.Empty && scheda.Element("DislipidemiaFamiliare").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                            select new Assistito(scheda) into scheda
                                                            orderby scheda.DataVisita
                                                            descending
                                                            select scheda;

                        // Example: if the patient's only true record is dated after the visit
                        // being edited, the filter drops it and Count() is 0. The current non-true
                        // value then stays exactly as it was, and no default is written over it.
                        if (schedePrecedentiDislFamiliare.Count() > 0)
                        {
                            // The property is written as returned, with no ToString() call, unlike
                            // the therapy flags further down.
                            schedaOutput.Root.Element("DislipidemiaFamiliare").Value = schedePrecedentiDislFamiliare.First().DislipidemiaFamiliare;
                        }
                    }
                    else if (schedaOutput.Root.Element("DislipidemiaFamiliare") == null)
                    {
                        // Filter identical to the one above. Only the handling of an empty result
                        // differs between the two branches.
                        var schedePrecedentiDislFamiliare = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("DislipidemiaFamiliare") != null && scheda.Element("DislipidemiaFamiliare").Value != string.Empty && scheda.Element("DislipidemiaFamiliare").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                            select new Assistito(scheda) into scheda
                                                            orderby scheda.DataVisita
                                                            descending
                                                            select scheda;

                        // Separates the copied value from the "false" default. Both paths add
                        // exactly one DislipidemiaFamiliare element.
                        if (schedePrecedentiDislFamiliare.Count() > 0)
                        {
                            // Adds the chosen record's DislipidemiaFamiliare as a new last child
                            // of the root.
                            schedaOutput.Root.Add(new XElement("DislipidemiaFamiliare", schedePrecedentiDislFamiliare.First().DislipidemiaFamiliare));
                        }
                        else
                        {
                            // Ensures the element exists after a pass that does not throw, even
                            // for a patient with no usable history.
                            schedaOutput.Root.Add(new XElement("DislipidemiaFamiliare", "false"));
                        }
                    }

                    // Same one-way rule for IperlipidemiaFarmacologica, including the "false"
                    // default when the element is absent and history has no true record.
                    if (schedaOutput.Root.Element("IperlipidemiaFarmacologica") != null && schedaOutput.Root.Element("IperlipidemiaFarmacologica").Value.ToLower() != "true")
                    {
                        // The filter keeps records whose IperlipidemiaFarmacologica lower-cases to
                        // "true" and whose DataVisita parses and is not after dataCorrente. A
                        // record dated on the same instant qualifies because the test is <=.
                        var schedePrecedentiIperlipidemiaFarmacologica = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("IperlipidemiaFarmacologica") != null && scheda.Element("IperlipidemiaFarmacologica").Value != string.Empty && scheda.Element("IperlipidemiaFarmacologica").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                         select new Assistito(scheda) into scheda
                                                                         orderby scheda.DataVisita
                                                                         descending
                                                                         select scheda;

                        // Zero matches leave the current non-true value unchanged. It is not reset
                        // to "false" here.
                        if (schedePrecedentiIperlipidemiaFarmacologica.Count() > 0)
                        {
                            // Copies the chosen record's IperlipidemiaFarmacologica property in
                            // place of the current text.
                            schedaOutput.Root.Element("IperlipidemiaFarmacologica").Value = schedePrecedentiIperlipidemiaFarmacologica.First().IperlipidemiaFarmacologica;
                        }
                    }
                    else if (schedaOutput.Root.Element("IperlipidemiaFarmacologica") == null)
                    {
                        // The missing-element case runs the same search. Its outcome only decides
                        // what the new element will contain.
                        var schedePrecedentiIperlipidemiaFarmacologica = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("IperlipidemiaFarmacologica") != null && scheda.Element("IperlipidemiaFarmacologica").Value != string.Empty && scheda.Element("IperlipidemiaFarmacologica").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                         select new Assistito(scheda) into scheda
                                                                         orderby scheda.DataVisita
                                                                         descending
                                                                         select scheda;

                        // The guard keeps First() from running on an empty set, which would throw
                        // and abandon every later field.
                        if (schedePrecedentiIperlipidemiaFarmacologica.Count() > 0)
                        {
                            // New element holding the latest true record's value, appended at the
                            // end of the root.
                            schedaOutput.Root.Add(new XElement("IperlipidemiaFarmacologica", schedePrecedentiIperlipidemiaFarmacologica.First().IperlipidemiaFarmacologica));
                        }
                        else
                        {
                            // Default for the absent element when no true record is found in the
                            // allowed dates.
                            schedaOutput.Root.Add(new XElement("IperlipidemiaFarmacologica", "false"));
                        }
                    }

                    // Same one-way rule for IperlipidemiaIRC, including the "false" default.
                    if (schedaOutput.Root.Element("IperlipidemiaIRC") != null && schedaOutput.Root.Element("IperlipidemiaIRC").Value.ToLower() != "true")
                    {
                        // Same flag search keyed on IperlipidemiaIRC. Records where that element
                        // is missing or empty are skipped before their date is parsed.
                        var schedePrecedentiIperlipidemiaIRC = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("IperlipidemiaIRC") != null && scheda.Element("IperlipidemiaIRC").Value != string.Empty && scheda.Element("IperlipidemiaIRC").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                               select new Assistito(scheda) into scheda
                                                               orderby scheda.DataVisita
                                                               descending
                                                               select scheda;

                        // Example: two true records, 90 and 10 days back. Both pass, and the
                        // 10-day one is chosen after the descending sort. With one of them
                        // unparseable, only the other is counted.
                        if (schedePrecedentiIperlipidemiaIRC.Count() > 0)
                        {
                            // The current text is replaced by the chosen record's IperlipidemiaIRC
                            // property.
                            schedaOutput.Root.Element("IperlipidemiaIRC").Value = schedePrecedentiIperlipidemiaIRC.First().IperlipidemiaIRC;
                        }
                    }
                    else if (schedaOutput.Root.Element("IperlipidemiaIRC") == null)
                    {
                        // The element is missing here. A match copies the value, and no match
                        // writes "false".
                        var schedePrecedentiIperlipidemiaIRC = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("IperlipidemiaIRC") != null && scheda.Element("IperlipidemiaIRC").Value != string.Empty && scheda.Element("IperlipidemiaIRC").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                               select new Assistito(scheda) into scheda
                                                               orderby scheda.DataVisita
                                                               descending
                                                               select scheda;

                        // Selects between the copied value and the default.
                        if (schedePrecedentiIperlipidemiaIRC.Count() > 0)
                        {
                            // Appended as the root's last child, like every element this method
                            // creates.
                            schedaOutput.Root.Add(new XElement("IperlipidemiaIRC", schedePrecedentiIperlipidemiaIRC.First().IperlipidemiaIRC));
                        }
                        else
                        {
                            // Default for the missing IperlipidemiaIRC when history has no true
                            // record.
                            schedaOutput.Root.Add(new XElement("IperlipidemiaIRC", "false"));
                        }
                    }

                    // Same one-way rule for TerapiaAntipertensivaInCorso. The source property is
                    // TerapiaIpertensiva, written through ToString().
                    if (schedaOutput.Root.Element("TerapiaAntipertensivaInCorso") != null && schedaOutput.Root.Element("TerapiaAntipertensivaInCorso").Value.ToLower() != "true")
                    {
                        // History is matched on the TerapiaAntipertensivaInCorso element, but the
                        // value copied comes from a differently named Assistito property,
                        // TerapiaIpertensiva.
                        var schedePrecedentiTerapiaIpertensiva = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("TerapiaAntipertensivaInCorso") != null && scheda.Element("TerapiaAntipertensivaInCorso").Value != string.Empty && scheda.Element("TerapiaAntipertensivaInCorso").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                 select new Assistito(scheda) into scheda
                                                                 orderby scheda.DataVisita
                                                                 descending
                                                                 select scheda;

                        // Guard so that First() below only runs when at least one record passed
                        // the filter.
                        if (schedePrecedentiTerapiaIpertensiva.Count() > 0)
                        {
                            // The text stored is whatever ToString() produces. Every test of this
                            // element in this method lower-cases before comparing, so a
                            // capitalised form still reads as set.
                            schedaOutput.Root.Element("TerapiaAntipertensivaInCorso").Value = schedePrecedentiTerapiaIpertensiva.First().TerapiaIpertensiva.ToString();
                        }
                    }
                    else if (schedaOutput.Root.Element("TerapiaAntipertensivaInCorso") == null)
                    {
                        // Same search for the missing-element case. The query variable has the
                        // same name but is a new local in this block.
                        var schedePrecedentiTerapiaIpertensiva = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("TerapiaAntipertensivaInCorso") != null && scheda.Element("TerapiaAntipertensivaInCorso").Value != string.Empty && scheda.Element("TerapiaAntipertensivaInCorso").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                 select new Assistito(scheda) into scheda
                                                                 orderby scheda.DataVisita
                                                                 descending
                                                                 select scheda;

                        // A match copies the value, and otherwise the "false" default is added.
                        if (schedePrecedentiTerapiaIpertensiva.Count() > 0)
                        {
                            // Stored via ToString(), so the element holds that property's string
                            // form rather than the raw text of the stored record.
                            schedaOutput.Root.Add(new XElement("TerapiaAntipertensivaInCorso", schedePrecedentiTerapiaIpertensiva.First().TerapiaIpertensiva.ToString()));
                        }
                        else
                        {
                            // Lower-case "false" default for a missing element with no true
                            // history.
                            schedaOutput.Root.Add(new XElement("TerapiaAntipertensivaInCorso", "false"));
                        }
                    }

                    // Same one-way rule for PrecedentiEventiCardiovascolari, written through
                    // ToString().
                    if (schedaOutput.Root.Element("PrecedentiEventiCardiovascolari") != null && schedaOutput.Root.Element("PrecedentiEventiCardiovascolari").Value.ToLower() != "true")
                    {
                        // History search keyed on PrecedentiEventiCardiovascolari, with the same
                        // case-insensitive "true" test and the same date rule as the other flags.
                        var schedePrecedentiEventiCardiovascolari = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PrecedentiEventiCardiovascolari") != null && scheda.Element("PrecedentiEventiCardiovascolari").Value != string.Empty && scheda.Element("PrecedentiEventiCardiovascolari").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                    select new Assistito(scheda) into scheda
                                                                    orderby scheda.DataVisita
                                                                    descending
                                                                    select scheda;

                        // An empty result keeps the current value. Only a found record changes it.
                        if (schedePrecedentiEventiCardiovascolari.Count() > 0)
                        {
                            // Replaces the current text with the ToString() form of the chosen
                            // record's property.
                            schedaOutput.Root.Element("PrecedentiEventiCardiovascolari").Value = schedePrecedentiEventiCardiovascolari.First().PrecedentiEventiCardiovascolari.ToString();
                        }
                    }
                    else if (schedaOutput.Root.Element("PrecedentiEventiCardiovascolari") == null)
                    {
                        // Missing-element case, which always ends with the element present.
                        var schedePrecedentiEventiCardiovascolari = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PrecedentiEventiCardiovascolari") != null && scheda.Element("PrecedentiEventiCardiovascolari").Value != string.Empty && scheda.Element("PrecedentiEventiCardiovascolari").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                    select new Assistito(scheda) into scheda
                                                                    orderby scheda.DataVisita
                                                                    descending
                                                                    select scheda;

                        // Chooses between the copied value and "false".
                        if (schedePrecedentiEventiCardiovascolari.Count() > 0)
                        {
                            // Appended after the elements created by earlier blocks in this call.
                            schedaOutput.Root.Add(new XElement("PrecedentiEventiCardiovascolari", schedePrecedentiEventiCardiovascolari.First().PrecedentiEventiCardiovascolari.ToString()));
                        }
                        else
                        {
                            // Default for the missing element when no true record exists on or
                            // before the visit.
                            schedaOutput.Root.Add(new XElement("PrecedentiEventiCardiovascolari", "false"));
                        }
                    }

                    // Same one-way rule for TerapiaIpocolesterolemizzante, written through
                    // ToString().
                    if (schedaOutput.Root.Element("TerapiaIpocolesterolemizzante") != null && schedaOutput.Root.Element("TerapiaIpocolesterolemizzante").Value.ToLower() != "true")
                    {
                        // Filter for TerapiaIpocolesterolemizzante. Its date test compares full
                        // date-times, so a same-day record with a later time of day than
                        // dataCorrente is excluded.
                        var schedePrecedentiTerapiaIpocolesterolemizzante = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("TerapiaIpocolesterolemizzante") != null && scheda.Element("TerapiaIpocolesterolemizzante").Value != string.Empty && scheda.Element("TerapiaIpocolesterolemizzante").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                     select new Assistito(scheda) into scheda
                                                                     orderby scheda.DataVisita
                                                                     descending
                                                                     select scheda;

                        // Zero matches leave the current value as it is.
                        if (schedePrecedentiTerapiaIpocolesterolemizzante.Count() > 0)
                        {
                            // Overwrites the current non-true text with the ToString() form of the
                            // chosen record's property.
                            schedaOutput.Root.Element("TerapiaIpocolesterolemizzante").Value = schedePrecedentiTerapiaIpocolesterolemizzante.First().TerapiaIpocolesterolemizzante.ToString();
                        }
                    }
                    else if (schedaOutput.Root.Element("TerapiaIpocolesterolemizzante") == null)
                    {
                        // Same search for the missing-element case.
                        var schedePrecedentiTerapiaIpocolesterolemizzante = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("TerapiaIpocolesterolemizzante") != null && scheda.Element("TerapiaIpocolesterolemizzante").Value != string.Empty && scheda.Element("TerapiaIpocolesterolemizzante").Value.ToLower() == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                     select new Assistito(scheda) into scheda
                                                                     orderby scheda.DataVisita
                                                                     descending
                                                                     select scheda;

                        // Guards First() and picks the default path when nothing matched.
                        if (schedePrecedentiTerapiaIpocolesterolemizzante.Count() > 0)
                        {
                            // Adds the copied value as a new last child of the root.
                            schedaOutput.Root.Add(new XElement("TerapiaIpocolesterolemizzante", schedePrecedentiTerapiaIpocolesterolemizzante.First().TerapiaIpocolesterolemizzante.ToString()));
                        }
                        else
                        {
                            // The last flag default before the value fields. From here on no block
                            // writes a default.
                            schedaOutput.Root.Add(new XElement("TerapiaIpocolesterolemizzante", "false"));
                        }
                    }

                    // Lab values are filled only when the element is absent or exactly empty, so
                    // whitespace or any typed value is kept. Unlike the flags, no default is
                    // written. With no recent record, an empty value stays empty and an absent
                    // element stays absent.
                    if (schedaOutput.Root.Element("ColesteroloTotale") != null && schedaOutput.Root.Element("ColesteroloTotale").Value == string.Empty)
                    {
                        // A record qualifies only if its date lies between 0 and 180 days before
                        // the visit. TotalDays includes the time of day. Suppose the visit date
                        // came from DateTime.Now at 10:00. A record dated midnight exactly 180
                        // days earlier is then 180.42 days back and is rejected. A record dated
                        // after the visit gives a negative difference and is also rejected.
                        var schedePrecedentiColesteroloTotale = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("ColesteroloTotale") != null && scheda.Element("ColesteroloTotale").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 180; else return false; } return false; })
                                                                select new Assistito(scheda) into scheda
                                                                orderby scheda.DataVisita
                                                                descending
                                                                select scheda;

                        // Example with a visit date parsed as midnight: stored cholesterol records
                        // 200, 120 and 10 days earlier. The 200-day one exceeds 180 and is
                        // dropped, 120 and 10 pass, and the 10-day one sorts first. A record
                        // exactly 180 days back gives TotalDays 180.0 and still passes the <=
                        // test.
                        if (schedePrecedentiColesteroloTotale.Count() > 0)
                        {
                            // The value written comes from ColesteroloTotaleString, not from the
                            // stored element's text that the filter only checked for emptiness.
                            schedaOutput.Root.Element("ColesteroloTotale").Value = schedePrecedentiColesteroloTotale.First().ColesteroloTotaleString;
                        }
                    }
                    else if (schedaOutput.Root.Element("ColesteroloTotale") == null)
                    {
                        // For an absent element, the element is added only if a record within 180
                        // days exists. Otherwise it stays missing.
                        var schedePrecedentiColesteroloTotale = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("ColesteroloTotale") != null && scheda.Element("ColesteroloTotale").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 180; else return false; } return false; })
                                                                select new Assistito(scheda) into scheda
                                                                orderby scheda.DataVisita
                                                                descending
                                                                select scheda;

                        // Guard for the absent element. With no recent record, this block adds
                        // nothing.
                        if (schedePrecedentiColesteroloTotale.Count() > 0)
                        {
                            // Creates the element only now, with the chosen record's
                            // ColesteroloTotaleString as its text.
                            schedaOutput.Root.Add(new XElement("ColesteroloTotale", schedePrecedentiColesteroloTotale.First().ColesteroloTotaleString));
                        }
                    }

                    // Same 180-day rule for ColesteroloHDL. It is chosen independently of total
                    // cholesterol, so the two values may come from different visits.
                    if (schedaOutput.Root.Element("ColesteroloHDL") != null && schedaOutput.Root.Element("ColesteroloHDL").Value == string.Empty)
                    {
                        // HDL filter with the same two-step date test: a negative day count is
                        // rejected first, then anything over 180 days.
                        var schedePrecedentiColesteroloHDL = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("ColesteroloHDL") != null && scheda.Element("ColesteroloHDL").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 180; else return false; } return false; })
                                                             select new Assistito(scheda) into scheda
                                                             orderby scheda.DataVisita
                                                             descending
                                                             select scheda;

                        // If nothing falls within 180 days, the empty HDL value stays empty even
                        // when older records hold one.
                        if (schedePrecedentiColesteroloHDL.Count() > 0)
                        {
                            // Writes ColesteroloHDLString of the newest qualifying record into the
                            // empty element.
                            schedaOutput.Root.Element("ColesteroloHDL").Value = schedePrecedentiColesteroloHDL.First().ColesteroloHDLString;
                        }
                    }
                    else if (schedaOutput.Root.Element("ColesteroloHDL") == null)
                    {
                        // Absent-element variant of the same 180-day HDL search.
                        var schedePrecedentiColesteroloHDL = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("ColesteroloHDL") != null && scheda.Element("ColesteroloHDL").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 180; else return false; } return false; })
                                                             select new Assistito(scheda) into scheda
                                                             orderby scheda.DataVisita
                                                             descending
                                                             select scheda;

                        // No else branch, so a missing HDL element stays missing when the window
                        // is empty.
                        if (schedePrecedentiColesteroloHDL.Count() > 0)
                        {
                            // Adds the HDL element with the recovered value at the end of the
                            // root.
                            schedaOutput.Root.Add(new XElement("ColesteroloHDL", schedePrecedentiColesteroloHDL.First().ColesteroloHDLString));
                        }
                    }

                    // Same 180-day rule for Trigliceridemia, again chosen independently of the
                    // other lab values.
                    if (schedaOutput.Root.Element("Trigliceridemia") != null && schedaOutput.Root.Element("Trigliceridemia").Value == string.Empty)
                    {
                        // Triglyceride filter. Records whose DataVisita does not parse fail
                        // TryParse and count as outside the window.
                        var schedePrecedentiTrigliceridemia = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Trigliceridemia") != null && scheda.Element("Trigliceridemia").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 180; else return false; } return false; })
                                                              select new Assistito(scheda) into scheda
                                                              orderby scheda.DataVisita
                                                              descending
                                                              select scheda;

                        // Example: the only triglyceride record is 181 days back. The day count
                        // exceeds 180, Count() is 0, and the field keeps its empty value.
                        if (schedePrecedentiTrigliceridemia.Count() > 0)
                        {
                            // Copies TrigliceridemiaString from the newest record within 180 days.
                            schedaOutput.Root.Element("Trigliceridemia").Value = schedePrecedentiTrigliceridemia.First().TrigliceridemiaString;
                        }
                    }
                    else if (schedaOutput.Root.Element("Trigliceridemia") == null)
                    {
                        // Absent-element variant of the triglyceride search.
                        var schedePrecedentiTrigliceridemia = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Trigliceridemia") != null && scheda.Element("Trigliceridemia").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 180; else return false; } return false; })
                                                              select new Assistito(scheda) into scheda
                                                              orderby scheda.DataVisita
                                                              descending
                                                              select scheda;

                        // Nothing is added when no record falls in the window.
                        if (schedePrecedentiTrigliceridemia.Count() > 0)
                        {
                            // Adds the recovered Trigliceridemia element.
                            schedaOutput.Root.Add(new XElement("Trigliceridemia", schedePrecedentiTrigliceridemia.First().TrigliceridemiaString));
                        }
                    }

                    // Blood pressure has no age limit. Any earlier or same-day record with a
                    // non-empty value qualifies, however old it is.
                    if (schedaOutput.Root.Element("PASistolicaPrimaMisurazione") != null && schedaOutput.Root.Element("PASistolicaPrimaMisurazione").Value == string.Empty)
                    {
                        // Plain date test, <= dataCorrente, with no day count. A record years old
                        // qualifies as long as its systolic value is non-empty.
                        var schedePrecedentiPASistolicaPrimaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PASistolicaPrimaMisurazione") != null && scheda.Element("PASistolicaPrimaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                          select new Assistito(scheda) into scheda
                                                                          orderby scheda.DataVisita
                                                                          descending
                                                                          select scheda;

                        // Because only non-empty stored values are matched, a later visit with
                        // this field left blank does not hide an earlier filled one. The latest
                        // filled reading is taken.
                        if (schedePrecedentiPASistolicaPrimaMisurazione.Count() > 0)
                        {
                            // Copies PASString from the chosen record.
                            schedaOutput.Root.Element("PASistolicaPrimaMisurazione").Value = schedePrecedentiPASistolicaPrimaMisurazione.First().PASString;
                        }
                    }
                    else if (schedaOutput.Root.Element("PASistolicaPrimaMisurazione") == null)
                    {
                        // Same search when the element is absent.
                        var schedePrecedentiPASistolicaPrimaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PASistolicaPrimaMisurazione") != null && scheda.Element("PASistolicaPrimaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                          select new Assistito(scheda) into scheda
                                                                          orderby scheda.DataVisita
                                                                          descending
                                                                          select scheda;

                        // An empty match set adds nothing for blood pressure.
                        if (schedePrecedentiPASistolicaPrimaMisurazione.Count() > 0)
                        {
                            // Creates the first-reading systolic element with the recovered value.
                            schedaOutput.Root.Add(new XElement("PASistolicaPrimaMisurazione", schedePrecedentiPASistolicaPrimaMisurazione.First().PASString));
                        }
                    }

                    // Diastolic is searched independently. A record holding only a systolic value
                    // can supply that field while an older record supplies this one.
                    if (schedaOutput.Root.Element("PADiastolicaPrimaMisurazione") != null && schedaOutput.Root.Element("PADiastolicaPrimaMisurazione").Value == string.Empty)
                    {
                        // Filter keyed on PADiastolicaPrimaMisurazione, with no age limit.
                        var schedePrecedentiPADiastolicaPrimaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PADiastolicaPrimaMisurazione") != null && scheda.Element("PADiastolicaPrimaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                           select new Assistito(scheda) into scheda
                                                                           orderby scheda.DataVisita
                                                                           descending
                                                                           select scheda;

                        // No match leaves the empty value as it is.
                        if (schedePrecedentiPADiastolicaPrimaMisurazione.Count() > 0)
                        {
                            // Writes PADString from the newest record holding a diastolic first
                            // reading.
                            schedaOutput.Root.Element("PADiastolicaPrimaMisurazione").Value = schedePrecedentiPADiastolicaPrimaMisurazione.First().PADString;
                        }
                    }
                    else if (schedaOutput.Root.Element("PADiastolicaPrimaMisurazione") == null)
                    {
                        // Absent-element variant of the diastolic search.
                        var schedePrecedentiPADiastolicaPrimaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PADiastolicaPrimaMisurazione") != null && scheda.Element("PADiastolicaPrimaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                           select new Assistito(scheda) into scheda
                                                                           orderby scheda.DataVisita
                                                                           descending
                                                                           select scheda;

                        // Skips the add when the patient has no earlier diastolic reading.
                        if (schedePrecedentiPADiastolicaPrimaMisurazione.Count() > 0)
                        {
                            // Adds the recovered diastolic first-reading element.
                            schedaOutput.Root.Add(new XElement("PADiastolicaPrimaMisurazione", schedePrecedentiPADiastolicaPrimaMisurazione.First().PADString));
                        }
                    }

                    // Each of the four pressure fields is looked up on its own. Systolic and
                    // diastolic, or the first and second readings, may therefore come from
                    // different earlier visits.
                    if (schedaOutput.Root.Element("PASistolicaSecondaMisurazione") != null && schedaOutput.Root.Element("PASistolicaSecondaMisurazione").Value == string.Empty)
                    {
                        // Second-reading systolic filter, the same as the first-reading one but
                        // keyed on its own element.
                        var schedePrecedentiPASistolicaSecondaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PASistolicaSecondaMisurazione") != null && scheda.Element("PASistolicaSecondaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                            select new Assistito(scheda) into scheda
                                                                            orderby scheda.DataVisita
                                                                            descending
                                                                            select scheda;

                        // A filled first reading does not make this lookup run or skip. Only this
                        // element's own emptiness decides.
                        if (schedePrecedentiPASistolicaSecondaMisurazione.Count() > 0)
                        {
                            // Copies PAS2String from the newest record that has a second systolic
                            // reading.
                            schedaOutput.Root.Element("PASistolicaSecondaMisurazione").Value = schedePrecedentiPASistolicaSecondaMisurazione.First().PAS2String;
                        }
                    }
                    else if (schedaOutput.Root.Element("PASistolicaSecondaMisurazione") == null)
                    {
                        // Same search for an absent second-reading element.
                        var schedePrecedentiPASistolicaSecondaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PASistolicaSecondaMisurazione") != null && scheda.Element("PASistolicaSecondaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                            select new Assistito(scheda) into scheda
                                                                            orderby scheda.DataVisita
                                                                            descending
                                                                            select scheda;

                        // Nothing is added when no record qualifies.
                        if (schedePrecedentiPASistolicaSecondaMisurazione.Count() > 0)
                        {
                            // Adds the second systolic reading as a new last child.
                            schedaOutput.Root.Add(new XElement("PASistolicaSecondaMisurazione", schedePrecedentiPASistolicaSecondaMisurazione.First().PAS2String));
                        }
                    }

                    // Last of the four pressure fields, with the same empty-or-absent entry test.
                    if (schedaOutput.Root.Element("PADiastolicaSecondaMisurazione") != null && schedaOutput.Root.Element("PADiastolicaSecondaMisurazione").Value == string.Empty)
                    {
                        // Filter keyed on PADiastolicaSecondaMisurazione, with any age allowed.
                        var schedePrecedentiPADiastolicaSecondaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PADiastolicaSecondaMisurazione") != null && scheda.Element("PADiastolicaSecondaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                             select new Assistito(scheda) into scheda
                                                                             orderby scheda.DataVisita
                                                                             descending
                                                                             select scheda;

                        // An empty result keeps the element empty.
                        if (schedePrecedentiPADiastolicaSecondaMisurazione.Count() > 0)
                        {
                            // Writes PAD2String from the chosen record.
                            schedaOutput.Root.Element("PADiastolicaSecondaMisurazione").Value = schedePrecedentiPADiastolicaSecondaMisurazione.First().PAD2String;
                        }
                    }
                    else if (schedaOutput.Root.Element("PADiastolicaSecondaMisurazione") == null)
                    {
                        // Absent-element variant.
                        var schedePrecedentiPADiastolicaSecondaMisurazione = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("PADiastolicaSecondaMisurazione") != null && scheda.Element("PADiastolicaSecondaMisurazione").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                             select new Assistito(scheda) into scheda
                                                                             orderby scheda.DataVisita
                                                                             descending
                                                                             select scheda;

                        // No default for a missing second diastolic reading.
                        if (schedePrecedentiPADiastolicaSecondaMisurazione.Count() > 0)
                        {
                            // Adds the recovered second diastolic reading.
                            schedaOutput.Root.Add(new XElement("PADiastolicaSecondaMisurazione", schedePrecedentiPADiastolicaSecondaMisurazione.First().PAD2String));
                        }
                    }

                    // Same one-way rule for Fumo, with one difference. The history filter compares
                    // the stored text with "true" exactly, so only lower-case "true" in an earlier
                    // record counts. The current value, by contrast, is lower-cased before its
                    // test.
                    if (schedaOutput.Root.Element("Fumo") != null && schedaOutput.Root.Element("Fumo").Value.ToLower() != "true")
                    {
                        // Example: the history holds Fumo "True" only, capitalised. The exact
                        // compare fails, Count() is 0, and a present non-true value stays as it
                        // is.
                        var schedePrecedentiFumo = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Fumo") != null && scheda.Element("Fumo").Value != string.Empty && scheda.Element("Fumo").Value == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                   select new Assistito(scheda) into scheda
                                                   orderby scheda.DataVisita
                                                   descending
                                                   select scheda;

                        // Zero matches keep the current Fumo text.
                        if (schedePrecedentiFumo.Count() > 0)
                        {
                            // Written via ToString(). A capitalised result still reads as set for
                            // this document, since the current-value test lower-cases first, but a
                            // later search over saved records matches only lower-case "true".
                            schedaOutput.Root.Element("Fumo").Value = schedePrecedentiFumo.First().Fumo.ToString();
                        }
                    }
                    else if (schedaOutput.Root.Element("Fumo") == null)
                    {
                        // Missing-element case with the same exact-case history filter.
                        var schedePrecedentiFumo = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Fumo") != null && scheda.Element("Fumo").Value != string.Empty && scheda.Element("Fumo").Value == "true" && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                   select new Assistito(scheda) into scheda
                                                   orderby scheda.DataVisita
                                                   descending
                                                   select scheda;

                        // Chooses between the copied value and the "false" default.
                        if (schedePrecedentiFumo.Count() > 0)
                        {
                            // Adds Fumo with the ToString() form of the chosen record's property.
                            schedaOutput.Root.Add(new XElement("Fumo", schedePrecedentiFumo.First().Fumo.ToString()));
                        }
                        else
                        {
                            // Default for a missing Fumo when no stored record holds lower-case
                            // "true".
                            schedaOutput.Root.Add(new XElement("Fumo", "false"));
                        }
                    }

                    // BMI uses a 360-day window with the same day-count rules as the lab values,
                    // and gets no default when nothing qualifies. Peso and Altezza below have no
                    // window, so a filled BMI can come from a different visit than the filled
                    // weight and height. A missing BMI is not recomputed from them here.
                    if (schedaOutput.Root.Element("BMI") != null && schedaOutput.Root.Element("BMI").Value == string.Empty)
                    {
                        // Example with a midnight visit date: BMI records 300 and 365 days back.
                        // The 365-day one exceeds 360 and is dropped, and the 300-day one is
                        // written. A record at exactly 360 days gives TotalDays 360.0 and passes.
                        var schedePrecedentiBMI = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("BMI") != null && scheda.Element("BMI").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 360; else return false; } return false; })
                                                  select new Assistito(scheda) into scheda
                                                  orderby scheda.DataVisita
                                                  descending
                                                  select scheda;

                        // Nothing within 360 days leaves the empty BMI empty.
                        if (schedePrecedentiBMI.Count() > 0)
                        {
                            // Copies BMIString from the newest record within the window.
                            schedaOutput.Root.Element("BMI").Value = schedePrecedentiBMI.First().BMIString;
                        }
                    }
                    else if (schedaOutput.Root.Element("BMI") == null)
                    {
                        // Absent-element variant of the 360-day BMI search.
                        var schedePrecedentiBMI = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("BMI") != null && scheda.Element("BMI").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 360; else return false; } return false; })
                                                  select new Assistito(scheda) into scheda
                                                  orderby scheda.DataVisita
                                                  descending
                                                  select scheda;

                        // No element is created when the window is empty.
                        if (schedePrecedentiBMI.Count() > 0)
                        {
                            // Adds BMI with the recovered value.
                            schedaOutput.Root.Add(new XElement("BMI", schedePrecedentiBMI.First().BMIString));
                        }
                    }

                    // CirconferenzaAddome uses the same 360-day window as BMI, chosen
                    // independently, so the two may come from different visits.
                    if (schedaOutput.Root.Element("CirconferenzaAddome") != null && schedaOutput.Root.Element("CirconferenzaAddome").Value == string.Empty)
                    {
                        // Abdominal girth filter with the same 360-day two-step test as BMI.
                        var schedePrecedentiCirconferenzaAddome = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("CirconferenzaAddome") != null && scheda.Element("CirconferenzaAddome").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 360; else return false; } return false; })
                                                              select new Assistito(scheda) into scheda
                                                              orderby scheda.DataVisita
                                                              descending
                                                              select scheda;

                        // An empty result keeps the field empty.
                        if (schedePrecedentiCirconferenzaAddome.Count() > 0)
                        {
                            // Writes CirconferenzaAddomeString from the chosen record.
                            schedaOutput.Root.Element("CirconferenzaAddome").Value = schedePrecedentiCirconferenzaAddome.First().CirconferenzaAddomeString;
                        }
                    }
                    else if (schedaOutput.Root.Element("CirconferenzaAddome") == null)
                    {
                        // Same search for a missing element.
                        var schedePrecedentiCirconferenzaAddome = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => { if (scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("CirconferenzaAddome") != null && scheda.Element("CirconferenzaAddome").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime)) { if (dataCorrente.Subtract(resultTryDateTime).TotalDays >= 0) return dataCorrente.Subtract(resultTryDateTime).TotalDays <= 360; else return false; } return false; })
                                                              select new Assistito(scheda) into scheda
                                                              orderby scheda.DataVisita
                                                              descending
                                                              select scheda;

                        // No default is added for girth.
                        if (schedePrecedentiCirconferenzaAddome.Count() > 0)
                        {
                            // Adds the recovered CirconferenzaAddome element.
                            schedaOutput.Root.Add(new XElement("CirconferenzaAddome", schedePrecedentiCirconferenzaAddome.First().CirconferenzaAddomeString));
                        }
                    }

                    // LivelloLDLPreTrattamento is taken from the latest earlier record of any age.
                    // The Assistito property read is CLDLPreTrattamentoString.
                    if (schedaOutput.Root.Element("LivelloLDLPreTrattamento") != null && schedaOutput.Root.Element("LivelloLDLPreTrattamento").Value == string.Empty)
                    {
                        // Unlike total and HDL cholesterol, no day window applies, so a
                        // pre-treatment level recorded long ago still qualifies. The latest
                        // non-empty one wins.
                        var schedePrecedentiLivelloLDLPreTrattamento = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("LivelloLDLPreTrattamento") != null && scheda.Element("LivelloLDLPreTrattamento").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                       select new Assistito(scheda) into scheda
                                                                       orderby scheda.DataVisita
                                                                       descending
                                                                       select scheda;

                        // No match leaves the empty pre-treatment value empty.
                        if (schedePrecedentiLivelloLDLPreTrattamento.Count() > 0)
                        {
                            // The element read by the filter and the property copied differ in
                            // name, so what is written depends on CLDLPreTrattamentoString alone.
                            schedaOutput.Root.Element("LivelloLDLPreTrattamento").Value = schedePrecedentiLivelloLDLPreTrattamento.First().CLDLPreTrattamentoString;
                        }
                    }
                    else if (schedaOutput.Root.Element("LivelloLDLPreTrattamento") == null)
                    {
                        // Absent-element variant with any age allowed.
                        var schedePrecedentiLivelloLDLPreTrattamento = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("LivelloLDLPreTrattamento") != null && scheda.Element("LivelloLDLPreTrattamento").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                       select new Assistito(scheda) into scheda
                                                                       orderby scheda.DataVisita
                                                                       descending
                                                                       select scheda;

                        // Skips the add when no earlier record has this value.
                        if (schedePrecedentiLivelloLDLPreTrattamento.Count() > 0)
                        {
                            // Adds LivelloLDLPreTrattamento with the copied value.
                            schedaOutput.Root.Add(new XElement("LivelloLDLPreTrattamento", schedePrecedentiLivelloLDLPreTrattamento.First().CLDLPreTrattamentoString));
                        }
                    }

                    // Telefono takes the latest non-empty value from any earlier visit.
                    if (schedaOutput.Root.Element("Telefono") != null && schedaOutput.Root.Element("Telefono").Value == string.Empty)
                    {
                        // Filter keyed on Telefono. Only records with a non-empty number on or
                        // before the visit count.
                        var schedePrecedentiTelefono = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Telefono") != null && scheda.Element("Telefono").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                       select new Assistito(scheda) into scheda
                                                       orderby scheda.DataVisita
                                                       descending
                                                       select scheda;

                        // An empty result leaves the field blank.
                        if (schedePrecedentiTelefono.Count() > 0)
                        {
                            // The chosen record's Telefono replaces the empty text as returned,
                            // with no ToString() call or formatting.
                            schedaOutput.Root.Element("Telefono").Value = schedePrecedentiTelefono.First().Telefono;
                        }
                    }
                    else if (schedaOutput.Root.Element("Telefono") == null)
                    {
                        // Same search when the element is missing.
                        var schedePrecedentiTelefono = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Telefono") != null && scheda.Element("Telefono").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                       select new Assistito(scheda) into scheda
                                                       orderby scheda.DataVisita
                                                       descending
                                                       select scheda;

                        // No element is added without a match.
                        if (schedePrecedentiTelefono.Count() > 0)
                        {
                            // Adds Telefono from the latest record that had one.
                            schedaOutput.Root.Add(new XElement("Telefono", schedePrecedentiTelefono.First().Telefono));
                        }
                    }

                    // ConsensoGestioneIntegrata is filled from the Assistito's ConsensoInformato,
                    // taken from any earlier visit.
                    if (schedaOutput.Root.Element("ConsensoGestioneIntegrata") != null && schedaOutput.Root.Element("ConsensoGestioneIntegrata").Value == string.Empty)
                    {
                        // Matching requires a non-empty ConsensoGestioneIntegrata in the stored
                        // record, but the value written comes from that record's
                        // ConsensoInformato.
                        var schedePrecedentiConsensoGestioneIntegrata = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("ConsensoGestioneIntegrata") != null && scheda.Element("ConsensoGestioneIntegrata").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                        select new Assistito(scheda) into scheda
                                                                        orderby scheda.DataVisita
                                                                        descending
                                                                        select scheda;

                        // Zero matches keep the empty consent value.
                        if (schedePrecedentiConsensoGestioneIntegrata.Count() > 0)
                        {
                            // Writes ConsensoInformato of the newest matching record into the
                            // empty element.
                            schedaOutput.Root.Element("ConsensoGestioneIntegrata").Value = schedePrecedentiConsensoGestioneIntegrata.First().ConsensoInformato;
                        }
                    }
                    else if (schedaOutput.Root.Element("ConsensoGestioneIntegrata") == null)
                    {
                        // Absent-element variant of the consent search.
                        var schedePrecedentiConsensoGestioneIntegrata = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("ConsensoGestioneIntegrata") != null && scheda.Element("ConsensoGestioneIntegrata").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                        select new Assistito(scheda) into scheda
                                                                        orderby scheda.DataVisita
                                                                        descending
                                                                        select scheda;

                        // Nothing is added when no earlier record has the element filled.
                        if (schedePrecedentiConsensoGestioneIntegrata.Count() > 0)
                        {
                            // Adds ConsensoGestioneIntegrata with the copied value.
                            schedaOutput.Root.Add(new XElement("ConsensoGestioneIntegrata", schedePrecedentiConsensoGestioneIntegrata.First().ConsensoInformato));
                        }
                    }

                    // InsorgenzaDislipidemie takes the latest non-empty value, with no age limit.
                    if (schedaOutput.Root.Element("InsorgenzaDislipidemie") != null && schedaOutput.Root.Element("InsorgenzaDislipidemie").Value == string.Empty)
                    {
                        // Filter keyed on InsorgenzaDislipidemie, with only the same-or-earlier
                        // date test.
                        var schedePrecedentiInsorgenzaDislipidemie = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("InsorgenzaDislipidemie") != null && scheda.Element("InsorgenzaDislipidemie").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                     select new Assistito(scheda) into scheda
                                                                     orderby scheda.DataVisita
                                                                     descending
                                                                     select scheda;

                        // An empty result keeps the field empty.
                        if (schedePrecedentiInsorgenzaDislipidemie.Count() > 0)
                        {
                            // Copies the chosen record's InsorgenzaDislipidemie property as
                            // returned.
                            schedaOutput.Root.Element("InsorgenzaDislipidemie").Value = schedePrecedentiInsorgenzaDislipidemie.First().InsorgenzaDislipidemie;
                        }
                    }
                    else if (schedaOutput.Root.Element("InsorgenzaDislipidemie") == null)
                    {
                        // Same search for a missing element.
                        var schedePrecedentiInsorgenzaDislipidemie = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("InsorgenzaDislipidemie") != null && scheda.Element("InsorgenzaDislipidemie").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                                     select new Assistito(scheda) into scheda
                                                                     orderby scheda.DataVisita
                                                                     descending
                                                                     select scheda;

                        // No default when no record has this value.
                        if (schedePrecedentiInsorgenzaDislipidemie.Count() > 0)
                        {
                            // Adds the recovered InsorgenzaDislipidemie element.
                            schedaOutput.Root.Add(new XElement("InsorgenzaDislipidemie", schedePrecedentiInsorgenzaDislipidemie.First().InsorgenzaDislipidemie));
                        }
                    }

                    // The latest non-empty note replaces an empty one whole. Notes from several
                    // visits are not merged.
                    if (schedaOutput.Root.Element("Note") != null && schedaOutput.Root.Element("Note").Value == string.Empty)
                    {
                        // Only non-empty stored notes are matched, so a later visit with a blank
                        // note does not hide an earlier written one.
                        var schedePrecedentiNote = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Note") != null && scheda.Element("Note").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                   select new Assistito(scheda) into scheda
                                                   orderby scheda.DataVisita
                                                   descending
                                                   select scheda;

                        // Without a match the empty note stays empty.
                        if (schedePrecedentiNote.Count() > 0)
                        {
                            // The chosen record's Note replaces the empty text.
                            schedaOutput.Root.Element("Note").Value = schedePrecedentiNote.First().Note;
                        }
                    }
                    else if (schedaOutput.Root.Element("Note") == null)
                    {
                        // Absent-element variant of the note search.
                        var schedePrecedentiNote = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Note") != null && scheda.Element("Note").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                   select new Assistito(scheda) into scheda
                                                   orderby scheda.DataVisita
                                                   descending
                                                   select scheda;

                        // No element is created without a match.
                        if (schedePrecedentiNote.Count() > 0)
                        {
                            // Adds Note with the latest non-empty text found.
                            schedaOutput.Root.Add(new XElement("Note", schedePrecedentiNote.First().Note));
                        }
                    }

                    // Peso has no age limit, unlike BMI above.
                    if (schedaOutput.Root.Element("Peso") != null && schedaOutput.Root.Element("Peso").Value == string.Empty)
                    {
                        // Peso and Altezza are searched separately, so weight may come from a more
                        // recent visit than height.
                        var schedePrecedentiPeso = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Peso") != null && scheda.Element("Peso").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                   select new Assistito(scheda) into scheda
                                                   orderby scheda.DataVisita
                                                   descending
                                                   select scheda;

                        // An empty result leaves Peso empty.
                        if (schedePrecedentiPeso.Count() > 0)
                        {
                            // Copies PesoString from the newest record that had a weight.
                            schedaOutput.Root.Element("Peso").Value = schedePrecedentiPeso.First().PesoString;
                        }
                    }
                    else if (schedaOutput.Root.Element("Peso") == null)
                    {
                        // Same search for a missing Peso element.
                        var schedePrecedentiPeso = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Peso") != null && scheda.Element("Peso").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                   select new Assistito(scheda) into scheda
                                                   orderby scheda.DataVisita
                                                   descending
                                                   select scheda;

                        // No default weight is written.
                        if (schedePrecedentiPeso.Count() > 0)
                        {
                            // Adds Peso with the recovered value.
                            schedaOutput.Root.Add(new XElement("Peso", schedePrecedentiPeso.First().PesoString));
                        }
                    }

                    // Altezza has no age limit, unlike BMI above.
                    if (schedaOutput.Root.Element("Altezza") != null && schedaOutput.Root.Element("Altezza").Value == string.Empty)
                    {
                        // Height filter, again with no age limit and independent of the weight
                        // lookup.
                        var schedePrecedentiAltezza = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Altezza") != null && scheda.Element("Altezza").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                      select new Assistito(scheda) into scheda
                                                      orderby scheda.DataVisita
                                                      descending
                                                      select scheda;

                        // Zero matches keep Altezza empty.
                        if (schedePrecedentiAltezza.Count() > 0)
                        {
                            // Writes AltezzaString from the chosen record.
                            schedaOutput.Root.Element("Altezza").Value = schedePrecedentiAltezza.First().AltezzaString;
                        }
                    }
                    else if (schedaOutput.Root.Element("Altezza") == null)
                    {
                        // Absent-element variant of the height search, the last lookup of the
                        // method.
                        var schedePrecedentiAltezza = from scheda in schedeTrattamento.Elements("SchedeDislipidemie").Elements("SchedaDislipidemie").Where(scheda => scheda.Element("CodiceFiscale") != null && scheda.Element("CodiceFiscale").Value == CF && scheda.Element("Altezza") != null && scheda.Element("Altezza").Value != string.Empty && scheda.Element("DataVisita") != null && DateTime.TryParse(scheda.Element("DataVisita").Value, out resultTryDateTime) && resultTryDateTime <= dataCorrente)
                                                      select new Assistito(scheda) into scheda
                                                      orderby scheda.DataVisita
                                                      descending
                                                      select scheda;

                        // No element is added when no earlier height exists.
                        if (schedePrecedentiAltezza.Count() > 0)
                        {
                            // The last possible edit. After it the try block ends and control
                            // reaches the return of the same document object.
                            schedaOutput.Root.Add(new XElement("Altezza", schedePrecedentiAltezza.First().AltezzaString));
                        }
                    }
                }
            }
            catch
            {

            }

            // This is the same object as the argument, whether the fill completed, stopped partway
            // on an exception, or was skipped for lack of a patient code.
            return schedaOutput;
        }
    }
}
