/*
 * Maps the file header line of the statement to fields by column position. FileHelpers reads the
 * fields in declaration order with the widths given, and those widths add up to 240 characters.
 * Banco, LoteDeServico and TipoDeRegistro take the first 8 characters, which the reader's selector
 * matches against 70700000 to choose this class. Of these fields, the reader copies Banco,
 * NumeroInscricao, Convenio and DataGeracao into the statement.
 */
using FileHelpers;

using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Dycoval.Cnab240.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any line that is not exactly 240 characters long.
    /// Adding, removing or resizing a field therefore means adjusting the others so the total stays
    /// at 240.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class ExtratoCnab240DycovalHeaderArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //707 

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico; // 0000 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; // 0 

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // branco 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao; // 0-isento/não informado/1-CPF/2-CNPJ 

        /// <summary>
        /// Copied as CnpjExtrato onto every transaction read from the file.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa; // nome da empresa proprietária da conta 

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco; // nome do banco onde a conta pertence 

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; // brancos 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno; // 1-remessa(cliente→banco) 2-retorno(banco→cliente) 

        /// <summary>
        /// Uses the stock date converter with day, month and four-digit year in that order. Unlike
        /// DataSaldo in the lot header, a zero-filled value is not turned into MinValue here and is
        /// not accepted as a date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao; // informação deverá ser zeros -> cliente deve ignorar

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa; // Número Seqüencial de Retorno 

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade; // informação deverá ser zeros -> cliente deve ignorar 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco; // brancos 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa; // brancos 

        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; // brancos 
    }
}
