/*
 * Maps two kinds of 400-character detail lines of a CNAB400 return file onto fields through
 * FileHelpers. The record whose first character is 1 carries the full status of a billed item, and
 * the record whose first character is 4 carries Pix key and Txid data. FileHelpers reads each
 * field in declaration order and takes exactly as many characters as its FieldFixedLength, so the
 * widths must keep summing to 400, and changing one width shifts every later column. The two
 * classes share no state, and nothing here picks which class reads a given line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Type 1 detail record: its widths add up to 400, and Agencia covers columns 25 to 29 because
    /// the fields before it take 1+2+14+3+2+2 = 24 characters. TipoDeRegistro starts as "1" only on
    /// instances built in code, because a parsed line overwrites it with its own first character.
    /// DataOcorrencia is the only date parsed into DateTime, as day, month and two-digit year,
    /// while DataVencimento and DataCredito stay raw six-character strings. The ten decimal fields
    /// from ValorDoTitulo onward go through TwoDecimalsConverter, so their text-to-number rule
    /// lives there. TipoInscricao is read as a plain int. When a record is written, FieldAlign pads
    /// a short value on the given side with the given character, so an Agencia of 123 is written as
    /// 00123.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1Retorno
    {
        /// <summary>
        /// 001 - 001
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// 002 - 003
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        /// 004 - 017
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// 018 - 020
        /// Zeros
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Zeros1;

        /// <summary>
        /// 021 - 022
        /// Zeros
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Zeros2;

        /// <summary>
        /// 023 - 024
        /// Carteira
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Carteira;

        /// <summary>
        /// 025 - 029
        /// Agencia
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        /// <summary>
        /// 030 - 030
        /// DigitoAgencia
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaDigito;

        /// <summary>
        /// 031 - 037
        /// Conta
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaCorrente;

        /// 038 - 062
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// 063 - 070
        /// Zeros
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public String Zeros3;

        /// 071 - 082
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// 083 - 092
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros4;

        /// 093 - 104
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Zeros5;

        /// 105 - 105
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IndicadorRateio;

        /// <summary>
        /// 106 -107
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String PagamentoParcial;

        /// <summary>
        /// 108 108
        /// Carteira
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoCarteira;

        /// <summary>
        /// 109 - 110
        /// 02 = Entrada Confirmada
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Ocorrencia;

        /// <summary>
        /// 111 - 116
        /// Data de Ocorrência
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        /// <summary>
        /// 117 - 126
        /// Num Documento
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDocumento;

        /// <summary>
        /// 127 - 146
        /// Nosso Número banco
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NossoNumeroBanco;

        /// <summary>
        /// 147 - 152
        /// Data de Vencimento
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataVencimento;

        /// <summary>
        /// 153 - 165
        /// Valor
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// 166 - 168
        /// Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        /// <summary>
        /// 169 - 173
        /// Agencia Cobradora
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobradora;

        /// <summary>
        /// 174 - 175
        /// Especie do Titulo
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Especie;

        /// <summary>
        /// 176 - 188
        /// Despesa de Cobrança
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        /// <summary>
        /// 189 - 201
        /// Outras Despesas
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        /// <summary>
        /// 202 - 214
        /// Juros por atraso
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosPorAtraso;

        /// <summary>
        /// 215 - 227
        /// Valor do IOF
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /// <summary>
        /// 228 - 240
        /// Abatimento
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// 241 - 253
        /// Desconto
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// 254 - 266
        /// Valor Pago
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoCredito;

        /// <summary>
        /// 267 - 279
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMoraMulta;

        /// 280 - 292
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;

        /// 293 - 294
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// 295 - 295
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        /// <summary>
        /// 296 - 301
        /// Data do Credito
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String DataCredito;

        /// 302 - 304
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OrigemPagamento;

        /// 305 - 314
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// 315 - 318
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public String BancoCheque;

        /// <summary>
        /// 319 - 328
        /// Motivo da rejeição
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String MotivoRejeicao;

        /// <summary>
        /// 329 - 368
        /// Brancos
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos8;

        /// <summary>
        /// 369 - 370
        /// Numero Cartorio
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroCartorio;

        /// <summary>
        /// 371 - 380
        /// Numero Cartorio Protocolo
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NumeroProtocolo;

        /// <summary>
        /// 381 - 394
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos9;

        /// <summary>
        /// 395 - 400
        /// Sequencial Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistro;
    }

    /// <summary>
    /// Type 4 detail record, also 400 characters long. The fields before ChavePix take 1+3+5+7+11+1
    /// = 28 characters, so ChavePix spans columns 29 to 105, and the 254-character Brancos keeps
    /// SequencialRegistro at columns 395 to 400. Every field is a string, so no value is converted
    /// when read. Here NossoNumero is 11 characters followed by a separate one-character
    /// DigitoNossoNumero, unlike the single 12-character NossoNumero of the type 1 record, so the
    /// two records cannot be matched by comparing these fields as they stand.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe4Retorno
    {
        /// <summary>
        /// 001 - 001
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        /// <summary>
        /// 002 - 004
        /// Carteira
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Carteira;

        /// <summary>
        /// 005 - 009
        /// Agencia
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        /// <summary>
        /// 010 - 016
        /// Conta
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Conta;

        /// 017 - 027
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// 028 - 028
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoNossoNumero;

        /// <summary>
        /// 029 - 105
        /// Chave Pix
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        /// <summary>
        /// 106 - 140
        /// Txid
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Txid;

        /// <summary>
        /// 141 - 394
        /// Brancos
        /// </summary>
        [FieldFixedLength(254)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 395 - 400
        /// Sequencial Registro
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistro;
    }
}
