/*
 * Maps one Segmento A line of the Retorno layout as a FileHelpers fixed-length record, whose
 * fields are taken in declaration order with widths summing to 240. Every span follows from the
 * running sum of the widths, ending in five two-character return codes at 231 to 240, so resizing
 * any field moves every field after it.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno.Lote1
{
    [FixedLengthRecord]
    public class Bnp240SegmentoARetorno
    {
        [FieldFixedLength(3)] //Posição 001 à 003
        [CampoObrigatorio]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)] //Posição 004 à 007
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        
        [FieldFixedLength(1)] //Posição 008 à 008
        public string TipoDeRegistro = "3";
        
        [FieldFixedLength(5)] //Posição 009 à 013
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRegistroNoLote;
        
        [FieldFixedLength(1)] //Posição 014 à 014
        public string CodigoDoSegmentoDoRegistro = "A";

        [FieldFixedLength(1)] //Posição 015 à 015
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInstrucao;

        [FieldFixedLength(2)] //Posição 016 à 017
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucao;

        [FieldFixedLength(3)] //Posição 018 à 020
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaCamaraCentralizadora;

        /// <summary>
        /// Occupies 021 to 023, right after the three-character CodigoDaCamaraCentralizadora.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoBeneficiario;

        /// <summary>
        /// CodigoDaAgenciaBeneficiaria spans 024 to 028, with its DigitoDaAgenciaBeneficiaria alone
        /// at 029.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaAgenciaBeneficiaria;

        [FieldFixedLength(1)]
        public string DigitoDaAgenciaBeneficiaria;

        /// <summary>
        /// NumeroDaContaDoBeneficiario spans 030 to 041, with its digit at 042 and the Brancos
        /// field at 043.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaDoBeneficiario;

        [FieldFixedLength(1)]
        public string DigitoDaContaDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; 

        /// <summary>
        /// Right-aligned with spaces, so a shorter name gets leading blanks; it spans 044 to 073.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeDoBeneficiario;

        /// <summary>
        /// NumeroDoDocumento spans 074 to 089, also space-filled on the left, followed by Filler2
        /// at 090 to 093.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler2;

        /// <summary>
        /// Positions 094 to 101, converted with the ddMMyyyy pattern: two-digit day, two-digit
        /// month and four-digit year with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// A three-character field with a default of "GALTAVEX".
        /// </summary>
        [FieldFixedLength(3)]
        public string TipoDeMoeda = "GALTAVEX";

        /// <summary>
        /// ValorDaMoeda takes 105 to 119, after the three characters at 102 to 104, and
        /// ValorDoPagamento then takes 120 to 134.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMoeda;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// NossoNumero spans 135 to 150 and Brancos3 151 to 154, both zero-filled on the left.
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos3;

        /// <summary>
        /// Held as an eight-character string in 155 to 162, so unlike DataDoPagamento no date
        /// conversion is applied to it.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEfetivacaoPagamento;

        /// <summary>
        /// Spans 163 to 177 and goes through TwoDecimalsConverter like the other amounts.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorEfetivoPagamento;

        /// <summary>
        /// Comentarios spans 178 to 217 and gets leading blanks when shorter than 40.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Comentarios;

        /// <summary>
        /// CodigoFinalidadeDoc takes 218 to 219, CodigoFinalidadeTed 220 to 224 and
        /// CodigoDeServicoComplementar 225 to 226.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFinalidadeDoc;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFinalidadeTed;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeServicoComplementar;

        /// <summary>
        /// An int zero-filled over 227 to 230.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Filler;

        /// <summary>
        /// CodigoDoRetorno1 to CodigoDoRetorno5 take two characters each and together fill 231 to
        /// 240, closing the line.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRetorno1;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno2;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno3;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno4;

        [FieldFixedLength(2)]
        public string CodigoDoRetorno5;
    }
}
