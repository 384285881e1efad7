/*
 * Maps the file header line to eleven string fields by position with FileHelpers. The layout name,
 * file number and processing date arrive as raw text and are not checked or converted here.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagHeaderArquivoV704
    {
        public String TipoDeRegistro;
        public String DataProcessamento;
        public String NomeAdquirente;
        public String TipoArquivo;
        public String NumeroArquivo;
        public String CodigoCliente;
        public String NomeCliente;
        public String CpfCnpj;
        public String TipoProcessamento;
        public String LayoutArquivo;
        public String SequencialRegistroArquivo;
    }
}
