/*
 * Maps the batch header line (record type "1") of a CNAB 240 file for bank 104 as a FileHelpers
 * fixed-length record. Columns follow field declaration order and add up to exactly 240
 * characters, so a width change must be offset elsewhere to keep the line length. Compared with
 * the file header, LoteDeServico is numeric here. The line also adds TipoDeServico,
 * FormaDeLancamento, LayoutDoLote, the compromisso fields and an address block.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros
{
    [FixedLengthRecord()]
    public class Caixa240HeaderLote
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        /// <summary>
        /// An int zero-padded to four digits, so batch 1 is written "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// With no FieldAlign, the default left alignment with spaces applies, and the
        /// one-character constant fills the column.
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// Two-digit zero-padded codes: 3 is written "03".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "041";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This one-digit int is zero-padded, unlike its file-header counterpart, but at width 1
        /// the alignment only changes which side gets padding when nothing is written.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeCompromisso;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeCompromisso;

        /// <summary>
        /// ParametroTransmissao is space-padded on the right here but zero-padded on the left in
        /// the file header, so "1" becomes "1 " here and "01" there.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ParametroTransmissao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDigito;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OperacaoConta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// DacConta has no FieldAlign, so the default left alignment with spaces applies, matching
        /// DacAgenciaConta.
        /// </summary>
        [FieldFixedLength(1)]
        public string DacConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// The message and address block takes 40+30+5+15+20+8+2 characters. Numero and Cep are
        /// zero-padded digits, and the other fields are space-padded text.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemAviso1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// An 8-digit postal code fills the column exactly, and shorter input gains leading zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Ocorrencias closes the line at character 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
