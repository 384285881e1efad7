/*
 * Maps a segment E line, one statement entry, of exactly 240 characters. The reader picks this
 * class when index 7 is 3 and index 13 is E. It then turns each instance into an ExtratoTransacao
 * carrying dates, amount, debit or credit flag, history code and text, and document number. For
 * complement type 01 it also carries the origin bank, agency and account cut from Complemento.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240.Registros {
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240BbSegmentoE
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right,'0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoRegistro;

        /// <summary>
        /// The five-character record number at indexes 8–12, which the selector passes over on its
        /// way to the segment letter.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left,'0')]
        public string NumeroRegistro;

        /// <summary>
        /// Index 13; it must be E for the selector to choose this class.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Segmento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos;
       
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeInscricao;
        
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricao;
        
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Convenio;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DigitoAgencia;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NomeEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NaturezaLancamento;

        /// <summary>
        /// When this is "01", Complemento is read as 3 bank, 5 agency and 12 account characters;
        /// otherwise the origin fields are filled with spaces.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoComplemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Complemento;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string CpmfIsento;
        
        /// <summary>
        /// Held as text, so a blank accounting date does not fail parsing. The reader converts it
        /// afterwards and falls back to DataLancamento when the result is DateTime.MinValue.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataContabil;

        /// <summary>
        /// Converted at parse time as ddMMyyyy, so a malformed entry date fails the whole line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right,'0')]
        public decimal ValorLancamento;

        /// <summary>
        /// "D" becomes debit, blank becomes not informed, and anything else becomes credit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string TipoLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left,' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Its 39-character width is the constant ObterComplemento relies on to cut the text after
        /// the leading digits.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NumeroDocumento;
    }
}
