using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros.Retorno
{
    /// <summary>
    /// Detail line of the return file, marked by TipoDeRegistro "7". The field order defines the
    /// columns, and the widths must total 400 or FileHelpers rejects the line under ExactLength.
    /// DataOcorrencia and DataVencimento are parsed as ddMMyy into DateTime, so a blank or invalid
    /// date in those columns makes the read fail. DataCredito is kept as raw text instead. The
    /// money fields use TwoDecimalsConverter over 13 columns, while ValorTarifa is read as a
    /// 7-character string without conversion. Brancos is declared Right with '0', so when a record
    /// is written it fills columns 321 to 394 with zeros, not spaces. SequencialRegistro occupies
    /// 395 to 400, like every other record type.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400GarantiaDetalhe7Retorno
    {
        /// <summary>
        /// Tipo 7 (Posição 001 a 001) 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        /// <summary>
        /// Tipo 9 (Posição 002 a 003)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoInscricaoEmpresa;

        /// <summary>
        /// Tipo 9 (Posição 004 a 017)
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        /// <summary>
        /// Tipo 9 (Posição 018 a 021)
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgecia;

        /// <summary>
        /// Tipo 9 (Posição 022 a 022)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvAgencia;

        /// <summary>
        /// Tipo 9 (Posição 023 a 030)
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ControleInterno;

        /// <summary>
        /// Tipo 9 (Posição 031 a 031)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoControleInterno;

        /// <summary>
        /// Tipo 9 (Posição 032 a 038)
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        /// <summary>
        /// Tipo 9 (Posição 039 a 063)
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoCliente;

        /// <summary>
        /// Tipo 9 (Posição 064 a 080)
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBancario;

        /// <summary>
        /// Tipo 9 (Posição 081 a 081)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoCobranca;

        /// <summary>
        /// Tipo 9 (Posição 082 a 082)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoCobrancaAnterior;

        /// <summary>
        /// Tipo 9 (Posição 083 a 086)
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DiasParaCalculo;

        /// <summary>
        /// Tipo 9 (Posição 087 a 088)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NaturezaReceb;

        /// <summary>
        /// Tipo 9 (Posição 089 a 091)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco;

        /// <summary>
        /// Tipo 9 (Posição 092 a 094)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VariacaoCarteira;

        /// <summary>
        /// Tipo 9 (Posição 095 a 095)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCaucao;

        /// <summary>
        /// Tipo 9 (Posição 096 a 100)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaDesconto;

        /// <summary>
        /// Tipo 9 (Posição 101 a 105)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TaxaIOF;

        /// <summary>
        /// Tipo 9 (Posição 106 a 106)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Banco;

        /// <summary>
        /// Posição 107 a 108)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// Tipo 9 (Posição 109 a 110)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Comando;

        /// <summary>
        /// Tipo 9 (Posição 111 a 116)
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldFixedLength(6)]
        public DateTime DataOcorrencia;

        /// <summary>
        /// Tipo 9 (Posição 117 a 126)
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTitulo;

        /// <summary>
        /// Tipo 9 (Posição 127 a 129)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SerieTitulo;

        /// <summary>
        /// Tipo 9 (Posição 130 a 140)
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Tipo 9 (Posição 141 a 141)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DvNossoNumero;

        /// <summary>
        /// Tipo 9 (Posição 142 a 146)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Branco2;

        /// <summary>
        /// Tipo 9 (Posição 147 a 152)
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        [FieldFixedLength(6)]
        public DateTime DataVencimento;

        /// <summary>
        /// Tipo 9 (Posição 153 a 165)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        /// <summary>
        /// Tipo 9 (Posição 166 a 168)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCobrador;

        /// <summary>
        /// Tipo 9 (Posição 169 a 172)
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// Tipo 9 (Posição 173 a 173)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DVAgenciaCobradora;

        /// <summary>
        /// Tipo 9 (Posição 174 a 175)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        /// <summary>
        /// Tipo 9 (Posição 176 a 181)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        /// <summary>
        /// 182 A 188
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTarifa;

        /// <summary>
        /// Tipo 9 (Posição 189 a 201)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrasDespesas;

        /// <summary>
        /// Tipo 9 (Posição 202 a 214)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosDesconto;

        /// <summary>
        /// Tipo 9 (Posição 215 a 227)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal IOFDesconto;

        /// <summary>
        /// Tipo 9 (Posição 228 a 240)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// Tipo 9 (Posição 241 a 253)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal DescontoContedido;

        /// <summary>
        /// Tipo 9 (Posição 254 a 266)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorRecebido;

        /// <summary>
        /// Tipo 9 (Posição 267 a 279)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JuroMora;

        /// <summary>
        /// Tipo 9 (Posição 280 a 292)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrosRecebimentos;

        /// <summary>
        /// Tipo 9 (Posição 293 a 305)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal AbatimentoNaoAprovaitado;

        /// <summary>
        /// Tipo 9 (Posição 306 a 318)
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLancamento;

        /// <summary>
        /// Tipo 9 (Posição 319 a 319)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDebitoCredito;

        /// <summary>
        /// Tipo 9 (Posição 320 a 320)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicadorValor;

        /// <summary>
        /// Tipo 9 (Posição 321 a 394)
        /// </summary>
        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        /// <summary>
        /// Tipo 9 (Posição 395 a 400)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
