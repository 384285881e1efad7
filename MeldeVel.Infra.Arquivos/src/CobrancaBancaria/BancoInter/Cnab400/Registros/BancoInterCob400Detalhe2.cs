using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros
{
     /// <summary>
     /// Type 2 detail layout carrying messages 2 to 5 and discounts 2 and 3, 400 characters
     /// exactly. The type 1 and type 7 reader does not select it.
     /// </summary>
     [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400Detalhe2
    {
        /// <summary>Tipo de Registro, Campo numérico conteúdo 2, posição 001 a 001</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro="2";

        /// <summary>Mensagem 2 Campo alfanumérico , posição 002 a 079</summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        /// <summary>Mensagem 3 Campo alfanumérico , posição 080 a 157</summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        /// <summary>Mensagem 4 Campo alfanumérico , posição 158 a 235</summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        /// <summary>Mensagem 5 Campo alfanumérico , posição 236 a 313</summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        /// <summary>Data de Limite Desconto 2 Campo numérico formato DDMMAA, posição 314 a 319</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto2;

        /// <summary>Valor de Desconto 2 Campo numérico , posição 320 a 332</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto2;

        /// <summary>Percentual de Desconto 2 Campo numérico , posição 333 a 336</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualDesconto2;

        /// <summary>Brancos Campo alfanumérico BRANCOS, posição 337 a 346</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>Data de Limite Desconto 3 Campo numérico formato DDMMAA, posição 347 a 352</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto3;

        /// <summary>Valor de Desconto 3 Campo numérico , posição 353 a 365</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto3;

        /// <summary>Percentual de Desconto 3 Campo numérico , posição 366 a 369</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualDesconto3;

        /// <summary>Brancos Campo alfanumérico BRANCOS , posição 370 a 379</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>Nosso Número Campo alfanumérico Formato AANNNNNNNN Se houver, posição 380 a 390</summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>Brancos Campo alfanumérico BRANCOS , posição 391 a 394</summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>Sequencial do Registro Sequencial do Registro, posição 395 a 400 Número Sequencial do Registro. Sempre Crescente. INTERNO BANCO</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        
    }
}
