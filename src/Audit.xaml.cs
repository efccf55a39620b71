/*
 * Declares the fields of the audit window's partial class: a LINQ to XML document of patients, a
 * set of Assistito lists, and a record of the last sorted list column. None of the fields has an
 * initializer, so each starts as null. Each list is typed for Assistito objects and is grouped by
 * blank lines into related indicators.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Quick_Dislipidemie_2
{
    /// <summary>
    /// Logica di interazione per Audit.xaml
    /// </summary>
    public partial class Audit
    {
        /// <summary>
        /// Null until assigned, so any code that queries its elements must run after the document
        /// has been set.
        /// </summary>
        private XDocument elencoPazienti;

        #region Descrizione delle variabili

        /// <summary>
        /// Each list below holds the patients for one indicator and is read by the matching button
        /// handler.
        /// </summary>
        private List<Assistito> listAssistitiGestitiConQuick;
        /// <summary>
        /// These lists, like every list field here, are plain List references with no initializer,
        /// so code reading them must first check for null or assign a list.
        /// </summary>
        private List<Assistito> listAssistitiConRilevazioneEta;
        private List<Assistito> listAssistitiConRilevazioneSesso;

        private List<Assistito> listAssistitiDiabetici;
        private List<Assistito> listAssistitiPregressoInfarto;
        private List<Assistito> listAssistitiDiabeticiEPregressoInfarto;
        private List<Assistito> listAssistitiDislipidemiaFamiliare;
        private List<Assistito> listAssistitiIperlipidemiaFarmacologica;
        private List<Assistito> listAssistitiIperlipidemiaIRC;
        private List<Assistito> listAssistitiPrecedentiEventiCardiovascolari;
        private List<Assistito> listAssistitiFumatori;

        private List<Assistito> listAssistitiPAD;
        private List<Assistito> listAssistitiPAS;
        private List<Assistito> listAssistitiBMI;
        private List<Assistito> listAssistitiColesteroloTotale;
        private List<Assistito> listAssistitiColesteroloHDL;
        private List<Assistito> listAssistitiTrigliceridemia;
        private List<Assistito> listAssistitiColesteroloLDL;
        private List<Assistito> listAssistitiLivelloLDLPreTrattamento;
        private List<Assistito> listAssistitiCirconferenzaAddome;

        /// <summary>
        /// The names in this final block join indicator names, but each field is a separate
        /// reference; the code here does not link one list's contents to another.
        /// </summary>
        private List<Assistito> listAssistitiRCVCarta;
        private List<Assistito> listAssistitiRCVIndividuale;
        private List<Assistito> listAssistitiRCVCartaORCVIndividuale;
        private List<Assistito> listAssistitiRCVPreTrattamento;
        private List<Assistito> listAssistitiLivelloRCVPreTrattamentoECLDL;
        private List<Assistito> listAssistitiIpocolesterolemizzanti;
        private List<Assistito> listAssistitiTerapiaIpertensiva;
        private List<Assistito> listAssistitiCoronopatia;
        private List<Assistito> listAssistitiRCVFumoDiabeteCLDLPAS;
        private List<Assistito> listAssistitiRCVFumoCLDLPAS;
        private List<Assistito> listAssistitiRCVFumoDiabetePAS;
        private List<Assistito> listAssistitiRCVFumoDiabeteCLDL;
        private List<Assistito> listAssistitiRCVDiabeteCLDLPAS;
        private List<Assistito> listAssistitiRCVFumoPAS;
        private List<Assistito> listAssistitiRCVFumoCLDL;
        private List<Assistito> listAssistitiRCVDiabeteCLDL;
        private List<Assistito> listAssistitiRCVDiabetePAS;
        private List<Assistito> listAssistitiRCVCLDLPAS;

        #endregion Descrizione delle variabili
        
        /// <summary>
        /// A single GridViewColumn reference, so only one column at a time can be recorded as
        /// sorted; it is null until a column is stored.
        /// </summary>
        private GridViewColumn lastColumnSorted;
    }
}
