using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros
{
    // Detalhe II - Mensagens 
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe2Pau
    {
        // Posição (1 a 1)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2"; // “2”

        // Posição (2 a 2)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '1')]
        public string SequenciaMensagem; // Código sequencial da mensagem

        // Posição (3 a 17)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; // Brancos

        // Posição (18 a 21)
        [FieldFixedLength(4)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Agencia; // Prefixo da agência – código fornecido pelo Bradesco

        // Posição (22 a 31)
        [FieldFixedLength(10)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ContaCorrente; // Conta Corrente – código fornecido pela Beneficiário

        // Posição (32 a 37)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2; // Brancos

        // Posição (38 a 106)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1; // Mensagem 1

        // Posição (107 a 107)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Left, '3')]
        public string LocalMensagem1; // Se colocado {opcional} espaço entre {1 e 2}

        // Posição (108 a 176)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2; // Mensagem 2

        // Posição (177 a 177)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Left, '3')]
        public string LocalMensagem2; // Se colocado {opcional} espaço entre {2 e 3}

        // Posição (178 a 246)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3; // “Mensagem 3

        // Posição (247 a 247)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Left, '3')]
        public string LocalMensagem3; // Se colocado {opcional} espaço entre {3 e 4}

        // Posição (248 a 316)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4; //  Mensagem 4

        // Posição (317 a 317)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Left, '3')]
        public string LocalMensagem4; // Se colocado {opcional} espaço entre {4 e 5}

        // Posição (318 a 386)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5; // Mensagem 5

        // Posição (387 a 387)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Left, '3')]
        public string LocalMensagem5; // Se colocado {opcional} espaço entre {5 e próxima}

        // Posição (388 a 394)
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3; // Brancos

        // Posição (395 a 400)
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string SequencialArquivo; // Nº Sequencial do Registro no Arquivo
    }
}
