/*
 * Describes the 240-column lote header line for FileHelpers. Fields map to columns in declaration
 * order, and their widths add up to exactly 240, which ExactLength enforces when reading. Defaults
 * fix bank code 756, record type 1 in column 8 and operation C in column 9. Service type, entry
 * form and lote layout are left for the caller.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240HeaderLote
    {
        [CampoObrigatorio]
        [FieldFixedLength(03)]
        public string CodigoDoBanco = "756"; //fixar conteúdo

        /// <summary>
        /// An int here, unlike the string LoteDeServico of the file header; zero padding writes
        /// lote 1 as 0001.
        /// </summary>
        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico; 

        [CampoObrigatorio]
        [FieldFixedLength(01)]
        public string TipoDeRegistro = "1"; //fixar conteúdo

        [FieldFixedLength(01)]
        public string TipoDeOperacao = "C"; //fixar conteúdo

        /// <summary>
        /// Service type and entry form each take two zero-padded columns, so 5 is written as 05.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDeLancamento;

        /// <summary>
        /// Has no default, unlike the file header's layout version "087", so an empty value is zero
        /// padded to 000.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This single column holds one digit, which fits the values in
        /// TornevioTipoInscricaoContribuineTributo.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenioNoBanco; 

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string  AgenciaDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// The only account field here with no FieldAlign, so its one column falls back to
        /// FileHelpers' default left alignment.
        /// </summary>
        [FieldFixedLength(01)]
        public string DacConta;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa; 

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemAviso1; 

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco; 

        /// <summary>
        /// Zero padded to five columns, so street number 12 is written as 00012.
        /// </summary>
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero; 

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento; 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade; 

        /// <summary>
        /// Zero padded to eight columns; any separator left in the value counts toward those eight.
        /// </summary>
        [FieldFixedLength(08)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep; 

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf; 

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicaFormaDePagamento; // Em branco para boleto e débito em conta.

       [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; 

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias; 
    }
}
