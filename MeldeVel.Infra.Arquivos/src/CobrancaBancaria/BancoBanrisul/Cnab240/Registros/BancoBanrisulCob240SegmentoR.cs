/*
 * Maps one 240-character CNAB 240 segment R detail line to public fields through FileHelpers
 * attributes. Each field, in declaration order, takes the next run of columns, with its width set
 * by FieldFixedLength. The widths here add up to exactly 240 and follow the position table inside
 * the class. On write, code and number columns are right-aligned and zero-filled, while text and
 * filler columns are left-aligned and space-filled. The two discount amounts pass through
 * TwoDecimalsConverter. A new instance already holds record type "3" and segment "R"; every other
 * field stays null or zero until the caller sets it.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    /// <summary>
    /// No field carries a FieldOrder attribute, so a column's position comes only from where its
    /// field is declared. Inserting, removing or reordering a field shifts every later column, and
    /// changing a width moves all the columns after it.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBanrisulCob240SegmentoR
    {
        // NOME                          DE                     ATE 
        // Código do Banco              1                       3
        // Lote de Serviço              4                       7        
        // Registro Detalhe             8                       8
        // Sequencial Lote              9                       13
        // Segmento                    14                       14
        // Uso Exclusivo FEBRABAN/CNAB 15                       15
        // Código Movimento Remessa    16                       17
        // Cod. Desconto 2             18                       18
        // Data Desconto 2             19                       26
        // Valor Desconto 2            27                       41
        // Cod. Desconto 3             42                       42
        // Data Desconto 3             43                       50
        // Valor Desconto 3            51                       65
        // Cod. Multa                  66                       66
        // Data Multa                  67                       74
        // Valor/Percentual Multa      75                       89
        // Informação ao Sacado        90                       99
        // Mensagem 3                 100                      139
        // Mensagem 4                 140                      179
        // Brancos                    180                      199
        // Ocorrência do Sacado       200                      207 
        // Cod. Banco Deb.            208                      210
        // Código Agência Deb         211                      215
        // Dígito Verificador         216                      216
        // Conta Cor. Deb             217                      228
        // Dígito Verificador         229                      229
        // Dac Deb Ag/Cc              230                      230
        // Aviso de Débito            231                      231
        // Brancos                    232                      240

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Starts as "3", the detail-record code for column 8. Reading a line replaces it with
        /// whatever that column holds.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// This field has no FieldAlign, so the default alignment applies. The one-character "R"
        /// fills its column without any padding.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "R";

        /// <summary>
        /// This is the single filler column 15. A null value here is written as one space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// TwoDecimalsConverter turns this value into column text and back, and the result is then
        /// right-aligned and zero-filled to 15 characters. Because the field is a decimal, an unset
        /// value is 0, not null.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        /// <summary>
        /// Unlike the discount amounts, this value stays a string with no converter. Whatever text
        /// the caller sets is written as given and only zero-filled on the left up to 15
        /// characters, so any decimal places must already be in the text.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// These are the 20 blank columns 180 to 199, which sit between the message lines and the
        /// payer occurrence code.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaSacado;

        /// <summary>
        /// From here to the end, the debit bank, agency, account and check-digit columns are
        /// left-aligned with spaces, unlike the zero-filled codes above. For example, "123" in the
        /// 5-wide agency field is written as "123" followed by two spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BancoDebito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDac;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebitoDac;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentAvisoDebito;

        /// <summary>
        /// These final 9 blank columns, 232 to 240, bring the line to its full width of 240.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
