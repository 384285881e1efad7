using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros
{
    /// <summary>
    /// Field widths sum to 400: 75 columns of guarantor address data (45 + 8 + 20 + 2), 290 blanks,
    /// 16 of account data, 12 for nosso número, 6 for the sequence and 1 for the type.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe7Ser
    {
        /// <summary>
        /// ‘7’ Identificação do registro opcional 
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        //Uso da empresa:
        /// <summary>
        /// Endereço do Sacador Avalista com 45 posições.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        //Uso da empresa:
        /// <summary>
        /// Cep do Sacador Avalista com 8 posições.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        //Uso da empresa:
        /// <summary>
        /// Cidade do Sacador Avalista com 20 posições.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        //Uso da empresa:
        /// <summary>
        /// UF do Sacador Avalista com 2 posições.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        //Uso da empresa:
        /// <summary>
        /// Brancos com 290 posições.
        /// </summary>
        [FieldFixedLength(290)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Uso da empresa:
        /// <summary>
        /// Código da carteira com 3 posições.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        //Uso da empresa:
        /// <summary>
        /// Código da agência cedente com 5 posições
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //Uso da empresa:
        /// <summary>
        /// Conta corrente com 7 posições.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        //Uso da empresa:
        /// <summary>
        /// Digito conta corrente com 1 posição.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;

        /// <summary>
        /// Nosso número sem dígito. SEM O DÍGITO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// N° Sequencial do registro no arquivo 
        /// (único e seqüencial no arquivo, 
        /// números não necessariamente seguidos, 
        /// sendo o primeiro registro do arquivo com 000001).
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
