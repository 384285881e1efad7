/*
 * Maps a header line for a head-office client and one of its branches to eight string fields in
 * declaration order, with no conversion of the processing date or tax number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagHeaderMatrizV704
    {
        public String TipoDeRegistro;
        public String DataProcessamento;
        public String CodigoCliente;
        public String NomeCliente;
        public String CodigoClienteFilial;
        public String NomeClienteFilial;
        public String CpfCnpj;
        public String SequencialRegistroArquivo;
    }
}
