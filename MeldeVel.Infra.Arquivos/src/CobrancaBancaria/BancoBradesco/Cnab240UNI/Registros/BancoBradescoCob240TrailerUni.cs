using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
    /// <summary>
    /// Banco Bradesco Cnab 240 - Trailler da linha do arquivo
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob240TrailerUni
    {
        /// <summary>
        /// 3 - Código do Banco na Compensação
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 4 - Lote de serviço
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        /// <summary>
        /// TIPO DE REGISTRO - '9'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// 9 - BRANCOS - Uso Livre do BRANCOS
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// 6 - Quantidade de Lotes do Arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        /// <summary>
        /// 6 - Quantidade de Registros do Arquivo (inclusive header e trailler)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        /// <summary>
        /// 6 - Quantidade de Contas para Conciliação (lotes)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// 205 - Brancos - Uso Livre da Empresa
        /// </summary>
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
    }
}
