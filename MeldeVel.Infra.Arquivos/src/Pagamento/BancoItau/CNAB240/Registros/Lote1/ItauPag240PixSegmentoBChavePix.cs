using FileHelpers;
using FileHelpers.Converters;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1
{
    /// <summary>
    /// Variant of segment B that carries the Pix key or QR-code data in place of the address; it
    /// keeps the same 240-character length and the same trailer fields.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ItauPag240PixSegmentoBChavePix
    {
        /// <summary>
        /// Bank code (1-3); the record type (8) and segment letter (14) follow the batch and the
        /// sequence, as FileHelpers writes in declaration order.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "341";
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        /// <summary>
        /// These three columns take the key type, while the address variant leaves them blank.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix;

        //Tipo do documento de identificação do favorecido 1 = CPF e 2 = CNPJ
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        //Número Cnpj do Prestador
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        // Manter sempre que o preenchimento for fornecidode acordo com o fornecido no Qrcode
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string TxId;

        // Manter sempre que o preenchimento for fornecidode acordo com o fornecido no Qrcode
        [FieldFixedLength(65), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoEntreUsuario;

        // Manter sempre que o preenchimento for fornecidode acordo com o fornecido no Qrcode
        [FieldFixedLength(100), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;


        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
