using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros
{
    //Layout
    //BRADESCO_400_R3_codverde1_cnab400_Cobranca
    [FixedLengthRecord(FixedMode.ExactLength)]

    public class BancoBradescoCob400Detalhe2Bbm
    {
        //Brancos
        //400 -> 400
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        //Mensagem 1 a ser impressa caso esse imprima Taxa de Permanência.
        //001 -> 080
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        //Mensagem 2 a ser impressa no boleto.
        //081 -> 160
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        //Mensagem 3 a ser impressa no boleto
        //161 -> 240
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        //Mensagem 4 a ser impressa no boleto
        //241 -> 320
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        //Data do 2º desconto
        //321 -> 326
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        //Valor do 2º Desconto
        //327 -> 339
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        //Data do 3º desconto
        //340 -> 345
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        //Valor do 3º Desconto
        //346 -> 358
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        //Brancos
        //359 -> 365
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Nº Carteira do Cedente
        //366 -> 368
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        //Agência do Cedente
        //369 -> 373
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //Conta do Cedente
        //374 -> 380
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        //Dígito da Conta do Cedente
        //381 -> 381
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDigito;

        //Nosso Número - (Sem o dígito)
        //382 -> 393
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //Nº Sequencial do Registro no Arquivo
        //394 -> 399
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
