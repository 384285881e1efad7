/*
 * Maps one 240-column detail line that carries a single statement entry. The first 102 columns
 * identify the account, and the rest give origin details, two dates, an amount, and a history code
 * with its description. Only DataLancamento and ValorLancamento are converted, and every other
 * column, the accounting date included, is kept as raw text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Itau.Cnab240.Registros {
    [FixedLengthRecord]
    public class ExtratoCnab240ItauSegmentoE {
        /// <summary>
        /// Hidden from the engine, so it is neither read from nor written to the line and stays 0
        /// unless code sets it.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        /// <summary>
        /// NumeroRegistro (columns 9–13) is a string, so "00001" keeps its leading zeros and
        /// nothing checks that it holds digits.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;
        /// <summary>
        /// Segmento is the single column 14, stored as is, and nothing here checks its value.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Lancamento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string BancoOrigem;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaOrigem;
        /// <summary>
        /// ContaOrigem spans columns 122–133 as plain text. It has a different layout from the
        /// 4+1+7+5+1+1 split of the account fields in columns 53–71.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string ContaOrigem;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;
        /// <summary>
        /// DataContabil (135–142) is raw text and is never validated, so a zero-filled or blank
        /// value reads without error. DataLancamento right after it is parsed.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;
        /// <summary>
        /// DataLancamento (143–150) uses the library's date converter with the exact pattern
        /// ddMMyyyy: 05032021 becomes 5 March 2021, while 00000000 or any other text that does not
        /// parse fails conversion of the whole record.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;
        /// <summary>
        /// ValorLancamento is columns 151–168, and all 18 characters are handed to
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;
        /// <summary>
        /// TipoLancamento is the single column 169, kept as text with no check on its value.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;
        [FieldFixedLength(33), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoRegistro;
        /// <summary>
        /// NumeroDocumento (235–240) ends the line, so ComplementoRegistro at 202–234 must stay 33
        /// wide to keep the total at 240.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
