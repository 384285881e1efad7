/*
 * FileHelpers record for the header of a bank "269" CNAB 240 payment lot, carrying the paying
 * company's registration, account, name and address. Record type "1", operation "C" and lot layout
 * "001" are preset. Taken in declaration order, the widths sum to 240, with numeric fields
 * zero-padded on the left and text padded with spaces on the right.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Hsbc269Cnab240RegistroHeaderDoLote1
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "269";

        /// <summary>
        /// This is the same 4-position lot number that the detail records use: "2" is written as
        /// "0002".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// TipoDeServico and FormaDeLancamento are strings zero-padded to two positions: "3"
        /// becomes "03".
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string FormaDeLancamento;

        [FieldFixedLength(3), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "001";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoDaEmpresa;

        /// <summary>
        /// A 14-digit number fills these 14 positions, and a shorter one gets leading zeros.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string CodigoDoConvenioNoBanco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaAgenciaNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string AgenciaDv;

        /// <summary>
        /// The account is zero-padded to 12 positions. Its check digit and the combined
        /// agency/account digit follow in separate one-position fields.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaContaNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string EmpresaContaDigito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string AgContaDv;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string Informacao1;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left)]
        public string Endereco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left)]
        public string Complemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string Cidade;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left)]
        public string Uf;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos2;

        /// <summary>
        /// These are the last 17 positions, 224 to 240.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Left)]
        public string OcorrenciaRetorno;
    }

}
