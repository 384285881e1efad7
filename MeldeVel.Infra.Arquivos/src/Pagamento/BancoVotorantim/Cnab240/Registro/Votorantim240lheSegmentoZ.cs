using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    //----------------------------------------------------//
    // Código de Registro do Arquivo                : 3   //
    // Código de Segmento do registro detalhe       : Z   //
    //----------------------------------------------------//
    // Total Campos.Registro - 9
    /// <summary>
    /// Objeto Banco Votorantim Dados do Pagamento do Titular Segmento Z
    /// </summary>
    [FixedLengthRecord()]
    public class Votorantim240lheSegmentoZ
    {

        /// <summary>
        /// Grupo <c>071</c>: Código do banco de Compensação
        /// Campo:<c>1</c>. Tamanho:<c>3</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        /// <summary>
        /// Lote de serviço
        /// Tamanho:<c>4</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServiço = 0;


        /// <summary> Grupo B0040: Número de Identificação do registro no lote	</summary>
        /// <remarks>
        /// <para>Valor fixo 3.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoRegistro = "3";

        /// <summary>
        /// Número sequencial do registro no lote
        /// Tamanho:<c>5</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote = 0;


        /// <summary> Grupo J0003: Código do Segmento do Registro-Detalhe</summary>
        /// <remarks>
        /// <para>Valor fixo Z.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "Z";

        /// <summary>
        /// Grupo <c>085</c> Autenticacao Bancaria Pagamento
        /// Campo:<c>95</c> . Tamanho:<c>64</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Autenticacao;


        /// <summary>
        /// Grupo <c>086</c> Controle Bancário do Pagamento
        /// Campo:<c>96</c> . Tamanho:<c>25</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ControleBancario;


        /// <summary>
        /// Grupo H0018 Campo:<c>19</c>: Reservado (uso exclusivo FEBRABAN / CNAB)
        /// Campo:<c>62</c> . Tamanho:<c>127</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(127)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;


        /// <summary> Grupo H0018:Ocorrências para retorno</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;


    };
}
