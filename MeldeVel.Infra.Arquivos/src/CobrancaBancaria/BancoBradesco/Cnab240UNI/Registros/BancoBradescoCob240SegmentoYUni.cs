using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
    /// <summary>
    /// Banco Bradesco Cnab 240 - Segmento Y Universal
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob240SegmentoYUni
    {
        /// <summary>
        /// 3 - Código do Banco na Compensação
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 4 - Número do Lote
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// 3-Identificação do Registro Detalhe“3”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// 5 - Número Sequencial do Registro no Lote
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// 3 - Código do Segmento
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        /// <summary>
        /// 1 - Brancos
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 5 - Código do movimento remessa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        /// <summary>
        /// 5 - Código do registro opcional 
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "01";

        /// <summary>
        /// 5 - Tipo de Inscrição do sacador avalista
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacador;

        /// <summary>
        /// 5 - Inscrição do sacador avalista
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacador;

        /// <summary>
        /// 5 - Nome do sacador avalista
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// 5 - Logradouro do sacador avalista
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacador;

        /// <summary>
        /// 5 - Bairro do sacador avalista
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacador;

        /// <summary>
        /// 5 - Cep do sacador avalista
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepSacador;

        /// <summary>
        /// 5 - Cidade do sacador avalista
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacador;

        /// <summary>
        /// 5 - UF do sacador avalista
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacador;

        /// <summary>
        /// 5 - BRANCOS - Uso Livre da Empresa
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
