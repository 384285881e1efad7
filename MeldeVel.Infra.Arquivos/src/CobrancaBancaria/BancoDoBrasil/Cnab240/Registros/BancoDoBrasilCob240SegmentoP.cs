/*
 * Describes segment P of a CNAB 240 collection batch as a 240-character FileHelpers fixed-length
 * record with TipoDeRegistro "3" and Segmento "P". It holds one title's account, identifiers, due
 * and issue dates, amount, interest, first discount, IOF, rebate, protest, write-off, currency and
 * contract fields. Columns 1 to 17 hold the bank, batch, record type, sequence within the batch,
 * segment, filler and action code, laid out the same way as in segment Q, so the segment letter at
 * column 14 tells the two apart. Money and dates come in two forms: some fields are typed and
 * converted, others are raw strings the caller must format.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    /// <summary>
    /// ExactLength requires the widths to total 240. JurosDia, ValorDesconto1, ValorIof and
    /// ValorAbatimento are decimals passed through TwoDecimalsConverter. ValorDoTitulo, in
    /// contrast, is a string that only gains leading zeros, so "1500" becomes fifteen characters
    /// ending in 1500 and must already be in its final digit form. DataVencimento and DataEmissao
    /// are DateTime fields written as ddMMyyyy, so an unset one is written as the DateTime default
    /// rather than zeros. DataJuros and DataDesconto1 are strings, and an empty one becomes
    /// "00000000". NossoNumero and SeuNumero are padded with trailing spaces.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoDoBrasilCob240SegmentoP
    {
        // 001 - 003
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004 - 007
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 - 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // 009 - 013
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // 014 - 014
        [FieldFixedLength(1)]
        public string Segmento = "P";

        // 015 - 015
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 016 - 017
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        // 018 - 022
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 023 - 023
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        // 024 - 035
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 036 - 036
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 037 - 037
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaEContaDigito;

        // 038 - 057
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        // 058 - 058
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        // 059 - 059
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastro;

        // 060 - 060
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumento;

        // 061 - 061
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicacaoEmissao;

        // 062 - 062
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicacaoDistribuicao;

        // 063 - 077
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        // 078 - 085
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]        
        public DateTime DataVencimento;

        // 086 - 100
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDoTitulo;

        // 101 - 105
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        // 106 - 106
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaCobrancaDigito;

        // 107 - 108
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        // 109 - 109
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        // 110 - 117
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]        
        public DateTime DataEmissao;

        // 118 - 118
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;

        // 119 - 126
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        // 127 - 141
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]        
        public decimal JurosDia;

        // 142 - 142
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto;

        // 143 - 150
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        // 151 - 165
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]        
        public decimal ValorDesconto1;

        // 166 - 180
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]        
        public decimal ValorIof;
        
        // 181 - 195
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]        
        public decimal ValorAbatimento;

        // 196 - 220
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        // 221 - 221
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        // 222 - 223
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        // 224 - 224
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        // 225 - 227
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;

        // 228 - 229
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        // 230 - 239
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        // 240 - 240
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
    }
}
