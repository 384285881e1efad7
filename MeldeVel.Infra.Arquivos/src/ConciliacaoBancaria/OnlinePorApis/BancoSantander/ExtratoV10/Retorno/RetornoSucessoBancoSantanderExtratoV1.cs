/*
 * Maps a successful statement response, with paging totals and a list of transactions. Each
 * Content becomes one ExtratoTransacao; transactionDate is parsed as dd/MM/yyyy, and a
 * creditDebitType equal to DEBITO marks a debit.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno
{
    public class RetornoSucessoBancoSantanderExtratoV1
    {
        public Pageable _pageable { get; set; }
        public List<Content> _content { get; set; }
    }

    public class Content
    {
        public string creditDebitType { get; set; }
        public string transactionName { get; set; }
        public string historicComplement { get; set; }
        public decimal amount { get; set; }
        public string transactionDate { get; set; }
    }

    public class Pageable
    {
        public string totalPages { get; set; }
        public string totalRecords { get; set; }
    }
}
