using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros
{
    // Header
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderPau
    {
        // Posição (1 a 1)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0"; // “0”

        // Posição (2 a 2)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public int Operacao; // Identificação do Arquivo Remessa (2 = Remessa)

        // Posição (3 a 9)
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa; // Literal de Transmissão

        // Posição (10 a 11)
        [FieldFixedLength(2)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoDeServico; // Código de serviço “01”

        // Posição (12 a 26)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico; // Literal de serviço: “COBRANCA”

        // Posição (27 a 30)
        [FieldFixedLength(4)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Agencia; // Prefixo da agência – código fornecido pelo Bradesco

        // Posição (31 a 40)
        [FieldFixedLength(10)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string ContaCorrente; // Conta Corrente – código fornecido pela empresa

        // Posição (41 a 46)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1; // Brancos

        // Posição (47 a 76)
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa; // Nome da Empresa

        // Posição (77 a 79)
        [FieldFixedLength(3)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string Banco; // "237"

        // Posição (80 a 94)
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco; // Banco Bradesco

        // Posição (95 a 100)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao; // Data de gravação do arquivo: formato “DDMMAA”

        // Posição (101 a 394)
        [FieldFixedLength(294)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4; // Brancos

        // Posição (395 a 400)
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string SequencialArquivo; // Nº Sequencial do Registro no Arquivo
    }
}
