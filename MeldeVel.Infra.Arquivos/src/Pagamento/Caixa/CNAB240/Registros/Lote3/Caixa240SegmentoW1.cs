using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Descrição    = Detalhe – Segmento W
    /// Tipo         = Detalhe
    /// Tamanho      = 240
    /// </summary>
    [FixedLengthRecord]
    public class Caixa240SegmentoW1
    {
        /// <summary>
        /// Código do Banco na Compensação
        /// De 001 até 003
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        /// <summary>
        /// Lote de Serviço
        /// De 004 até 007
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        /// Tipo de Registro
        /// De 008 até 008
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Nº Sequencial do Registro no Lote
        /// De 009 até 013
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        /// Código do Segmento do Reg. Detalhe
        /// De 014 até 014
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string CodigoDeSegmento = "W";

        /// <summary>
        /// Nº sequencial para registro complementar
        /// De 015 até 015
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDeRegistroComplementar;

        /// <summary>
        /// Identificador que indica se este registro contem informações de uso opcional para o cliente.
        /// Caso os campos 017 ou 017 e 018 sejam preenchidos , o identificador deve conter o valor “ S “
        /// Caso apenas o campo 017 seja preenchido , os campos 018 deve conter espaços em branco.
        /// De 016 até 016
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificaOUsoDasInformacoes;

        /// <summary>
        /// Informação Complementar
        /// De 017 até 096
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar1;

        /// <summary>
        /// Informação Complementar opcional
        /// De 097 até 176
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string InformacaoComplementar2;

        /// <summary>
        /// Identificador do Tributo
        /// De 177 até 178
        /// Tipo = alfanumérico
        /// Obs: Caso a informação para o campo 176 esteja disponível e os códigos de tributo GPS (16), DARJ (13) e DARE (18), não sejam usados a informação deve ser enviada usando o campo 017.
        /// </summary>
        [FieldFixedLength(2)]
        public string IdentificadorDeTributo;

        /// <summary>
        /// Código de Receita do Tributo
        /// De 179 até 184
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(6)]
        public string CodigoDaReceitaDoTributo;

        /// <summary>
        /// Tipo de Identificação do Contribuinte
        /// De 185 até 186
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeIdentificacaoDoContribuinte;

        /// <summary>
        /// Identificação do Contribuinte
        /// De 187 até 200
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Campo identificador FGTS
        /// Caso os campos 024 , 025 e 026 não sejam preenchidos informe os respectivos dados nestas posições
        /// De 201 até 216
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CampoIdentificadorFgts;

        /// <summary>
        /// Lacre de conectividade Social
        /// deve ser posicionado no campo Informação Complementar
        /// De 217 até 225
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(9)]
        public string LacreDoConectividadeSocial;

        /// <summary>
        /// Dígito do Lacre de Conectividade Social
        /// deve ser posicionado no campo Informação Complementar
        /// De 226 até 227
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(2)]
        public string DigitoDoLacreDoConectividadeSocial;

        /// <summary>
        /// Uso exclusivo
        /// De 228 até 228
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        /// <summary>
        /// Uso exclusivo
        /// De 229 até 230
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo2;

        /// <summary>
        /// Ocorrências Para Retorno
        /// De 231 até 240
        /// Tipo = alfa
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}
