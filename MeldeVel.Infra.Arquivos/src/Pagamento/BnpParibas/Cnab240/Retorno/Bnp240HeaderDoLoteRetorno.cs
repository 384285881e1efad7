/*
 * Describes one lot header line of the return file as fixed-width FileHelpers fields, read in
 * declaration order and summing to 240 characters. RetornoBnpCnab240 picks this type for lines
 * that start with 752 and have 1 and C at offsets 7 and 8, which are exactly the positions of
 * TipoDeRegistro and TipoDeOperacao here. It then matches CodigoDoLote against payment segments to
 * read TipoDePagamento.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Retorno
{
    [FixedLengthRecord()]
    public class Bnp240HeaderDoLoteRetorno
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "752";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3)]
        public string LayoutDoLote = "042";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Filler1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeIdentificacaoDoCliente;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaIdentificacaoDoCliente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContratoNoBnpp;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(30)]
        public string NomeDoCliente;

        [FieldFixedLength(40)]
        public string Comentario;

        [FieldFixedLength(30)]
        public string Endereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EnderecoComplemento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoComplemento2;

        [FieldFixedLength(20)]
        public string NomeDaCidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CepComplemento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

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
