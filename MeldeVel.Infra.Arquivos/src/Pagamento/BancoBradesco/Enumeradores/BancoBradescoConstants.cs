namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    /// <summary>
    /// These codes are strings, so leading zeros such as "018" are kept when written into
    /// fixed-width fields.
    /// </summary>
    public class CodigosCamaraCompensadoraBradesco
    {
        /// <summary>
        /// Banco Bradesco solicitou para ser DOC.
        /// </summary>
        public const string CamaraCompensadoraParaDoc = "700";

        public const string CamaraCompensadoraParaTed = "018";
        public const string CamaraCompensadoraParaPix = "009";
    }

    public class TipoDeContaBradesco
    {
        public const int ContaCorrenteIndividual = 1;
        public const int ContaPoupancaIndividual = 2;
        public const int ContaDepositoJudicialIndividual = 3;

        /// <summary>
        /// Joint accounts use the individual code plus 10, e.g. checking 1 becomes 11.
        /// </summary>
        public const int ContaCorrenteConjunt = 11;
        public const int ContaPoupancaConjunta = 12;
        public const int ContaDepositoJudicialConjunt = 13;
    }

    public class TipoDeInscricaoBradesco
    {
        /// <summary>
        /// CNPJ relacionado ao Favorecido.
        /// O número do CNPJ tem que estar formatado para o tamanho de 14 caracteres,
        /// juntamente com os caracteres (-) e (.) no seu correto lugar.
        /// </summary>
        public const int CnpjParaTributo = 1;

        /// <summary>
        /// CPF relacionado ao Favorecido.
        /// O número do CPF tem que estar formatado para o tamanho de 14 caracteres,
        /// juntamente com os caracteres (-) e (.) no seu correto lugar.
        /// </summary>
        public const int CpfParaTributo = 2;

        /// <summary>
        /// CEI relacionado ao Favorecido.
        /// O número do CEI tem que estar formatado para o tamanho de 12 caracteres,
        /// juntamente com os caracteres (-) e (.) no seu correto lugar.
        /// </summary>
        public const int CeiParaTributo = 4;
    }

    /// <summary>
    /// Movement codes are not consecutive: inclusion 0, change 5, deletion 9.
    /// </summary>
    public class TipoDeMovimentoBradesco
    {
        public const int INCLUSAO = 0;
        public const int ALTERACAO = 5;
        public const int EXCLUSAO = 9;
    }
}
