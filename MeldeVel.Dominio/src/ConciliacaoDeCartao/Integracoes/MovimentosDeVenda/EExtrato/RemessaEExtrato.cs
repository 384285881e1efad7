/*
 * Data holder for one remittance and its lines, with an integer status that can also be read and
 * written as RemessaVendaCartaoStatusEnum.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    public class RemessaEExtrato
    {
        public RemessaEExtrato()
        {
            // Linhas starts as an empty list, so a new remittance can take lines at once; its
            // setter can still replace it with null.
            Linhas = new List<RemessaEExtratoLinha>();
        }
        public int Id { get; set; }
        public int FilialId { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// Casts in both directions with no range check, so any stored integer, even one with no
        /// enum member, reads back as that raw enum value.
        /// </summary>
        public RemessaVendaCartaoStatusEnum StatusEnum { get{return (RemessaVendaCartaoStatusEnum)Status;} set {Status = (int)value;} }
        public List<RemessaEExtratoLinha> Linhas { get; set; }
        public DateTime ProcessamentoInicio { get; set; }
        public DateTime ProcessamentoFinal { get; set; }
        public string NomeDoArquivo { get; set; }
        public DateTime DataDeCriacao { get; set; }
        public string UsuarioResponsavel { get; set; }
        public int ArquivoId { get; set; }
    }
}
