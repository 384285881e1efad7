using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros
{
    /// <summary>
    /// Type-4 line listing up to three invoices tied to a boleto. Each invoice slot has the same
    /// width and order: number (15), value (13, two implied decimals), issue date (8, written as
    /// yyyyMMdd text), and access key (44 digits, zero-padded on the left). This date format
    /// differs from the ddMMyy used in the other records, and the dates are plain strings, so the
    /// caller formats them. Unused slots are simply left empty and written as padding.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoIndustrialCob400Detalhe4
    {
        //Tipo de Registro X(80) - posição 001 a 001 - 9 (001) Numérico

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        //NF1 – 2 a 16 – X(15)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        //Valor NF1 – 17 a 29 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota1;

        //Data Emissão NF1 – 30 a 37 – 9(8) “YYYYMMDD”
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao1;

        //Chave Acesso NF1 – 38 a 81 – 9(44)
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcesso1;

        //NF2 – 82 a 96 – X(15)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        //Valor NF2 – 97 a 109 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota2;

        //Data Emissão NF2 – 110 a 117 – 9(8) “YYYYMMDD”
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao2;

        //Chave Acesso NF2 – 118 a 161 – 9(44)
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcesso2;

        //NF3 – 162 a 176 – X(15)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal3;

        //Valor NF3 – 177 a 189 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorNota3;

        //Data Emissão NF3 – 190 a 197 – 9(8) “YYYYMMDD”
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEmissao3;

        //Chave Acesso NF3 – 198 a 241 – 9(44)
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveAcesso3;

        //Brancos 242 a 394 – X(153)
        [FieldFixedLength(153)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Nr. Seqüencial de Registros no Arquivo - posição 395 a 400 - 9 (006) Numérico
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
