/*
 * Maps one 240-character record whose register type is "1" through FileHelpers, in declaration
 * order and with exact widths that total 240, so a line of any other length fails to read. Its
 * column widths match SantanderPag240HeaderDoLoteV020 field for field. It differs from that class
 * in field names, in TipoDeServico being an int, in TipoDeOperacao defaulting to "C", in the
 * padding of the two digit fields before NomeDaEmpresa, and in the layout code it writes.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SantanderPag240HeaderDoLoteV31
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// As an int right-aligned with zeros, service type 3 is written as 03.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int TipoDeServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int FormaDeLancamento;

        /// <summary>
        /// Two characters in a three-character field that is right-aligned with zeros, so the
        /// default "31" is written as 031.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public string LayoutDoLote = "31";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgênciaMantenedoraDaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoVerificadoDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoVerificadorConta;

        /// <summary>
        /// Padded with a space rather than a zero, so an empty value becomes one blank.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoVerificadorDaAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Forty characters of padding at positions 103 to 142, between the company name and the
        /// address.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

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
        /// The last ten characters, positions 231 to 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
