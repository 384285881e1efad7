using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote2
{
    /// <summary>
    /// Segment J record carrying payer, beneficiary and drawer data for a slip. It is told apart
    /// from a plain J only by CodigoDoRegistro "52" in columns 18-19, because both have "3" and "J"
    /// in columns 8 and 14. Offsets: blank 15, movement 16-17, payer type 20, number 21-35, name
    /// 36-75, beneficiary type 76, number 77-91, name 92-131, drawer type 132, number 133-147, name
    /// 148-187, blanks 188-240. The total is 240. Payer numbers are zero-padded, while beneficiary
    /// and drawer numbers are space-padded on the right.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSergipe240SegmentoJ52
    {
        /// <summary>
        /// Código do banco, na compensação.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Código do lote.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de registro = 3.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número sequencial do registro.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Segmento = J.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "J";




        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Código de movimento de remessa.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int CodigodeMovimentoDeRemessa;
        /// <summary>
        /// Código do Registro.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        /// <summary>
        /// Tipo de inscrição do pagador.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// Número de Inscrição do pagador.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        /// <summary>
        /// Nome do pagador.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        /// <summary>
        /// Tipo de inscrição do beneficiário.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoBeneficiario;

        /// <summary>
        /// Número de Inscrição do beneficiário.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;

        /// <summary>
        /// Nome do beneficiário.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        /// <summary>
        /// Tipo de inscrição do sacador.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoSacador;

        /// <summary>
        /// Numero de inscrição do sacador.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoSacador;

        /// <summary>
        /// Nome do sacador.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(53), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
