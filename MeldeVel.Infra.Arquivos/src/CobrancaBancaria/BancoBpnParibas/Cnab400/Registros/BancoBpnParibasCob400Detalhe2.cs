namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400.Registros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;
    
    using System;

    /// <summary>
    /// Classe de detalhe da linha do tipo 2
    /// </summary>
    /// <remarks>Classe equivalente ao arquivo de layout do banco gerado pelo Snippet Converter do FileHelpers.</remarks>
    [FixedLengthRecord]
    public class BancoBpnParibasCob400Detalhe2
    {
        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G582" Tipo de Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Mensagem 1 - Mensagens Gerais 
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Mensagem 2 - Mensagens Gerais 
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Mensagem 3 - Mensagens Gerais 
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Mensagem 4 - Mensagens Gerais 
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Data Desconto 2.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Valor do segundo desconto 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Data do terceiro desconto 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        /// <summary>
        /// Campo Opcional do tipo alfanumerico: "Brancos" Valor do terceiro desconto 
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G583" Brancos1
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G581" Numero da Carteira
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G004" Agencia
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G006" Conta Corrente
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G007" Conta Corrente Digito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G045" Nosso Numero
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Campo Mandatorio do tipo alfanumerico: "G001" Sequencial Arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
