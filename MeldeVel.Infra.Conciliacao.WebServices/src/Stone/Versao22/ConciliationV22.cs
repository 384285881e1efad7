using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Comuns;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao2;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Stone.Versao22
{
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute("Conciliation", Namespace = "", IsNullable = true)]
    public class ConciliationV22 
    {
        public Header Header;
        public Transaction[] FinancialTransactions;
        public Event[] FinancialEvents;
        public Transaction[] FinancialTransactionsAccounts;
        public Event[] FinancialEventAccounts;
        public Payment[] Payments;
        public Trailer Trailer;
    }

    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Header
    {
        public string GenerationDateTime;

        public string StoneCode;

        public string LayoutVersion;

        public string FileId;

        public string ReferenceDate;
    }
}
