/*
 * Maps the 400-character type "5" line that carries the payer's e-mail; FileHelpers lays out the
 * fields in declaration order, with 180 trailing blanks before the six-digit sequence.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoUnicredCob400Detalhe5
   {
       [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailDoPagador;//Informar e-mail do cliente para envio da fatura por e-mail

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacador;//Sem utilização

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricaoSacador;//Sem utilização

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;//Sem utilização

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;//Sem utilização

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Cep;//Sem utilização

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;//Sem utilização

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;// Sem utilização

        [FieldFixedLength(180)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
