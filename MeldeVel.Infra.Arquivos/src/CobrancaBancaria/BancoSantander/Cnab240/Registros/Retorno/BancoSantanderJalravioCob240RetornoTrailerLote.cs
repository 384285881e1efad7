/*
 * Parses the lot trailer (record type 5) of a Santander CNAB 240 return file within 240
 * fixed-width characters. After the record count it carries four count-and-value pairs, one for
 * each collection kind (simples, vinculada, caucionada, descontada), and then the notice number.
 * All amounts stay as zero-padded digit strings for callers to convert.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240RetornoTrailerLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
        public String TipoDeRegistro = "5";

        /// <summary>
        /// This filler is right-aligned with '0', so when written it is zero-filled rather than
        /// blank.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeRegistroLote;

        /// <summary>
        /// Each pair takes 6 + 17 = 23 characters. The first pair starts at position 24 and the
        /// last value ends at position 115.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeTituloCobrancaSimples;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public String ValorTitulosCobrancaSimples;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeTituloCobrancaVinculada;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public String ValorTitulosCobrancaVinculada;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeTituloCobrancaCaucionada;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public String ValorTitulosCobrancaCaucionada;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeTituloCobrancaDescontada;

        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public String ValorTitulosCobrancaDescontada;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoAvisoLancamento;

        [FieldFixedLength(117), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;
    }
}
