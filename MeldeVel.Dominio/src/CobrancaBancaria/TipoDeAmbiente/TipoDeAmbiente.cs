namespace MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente
{
    public class TipoDeAmbiente : ITipoDeAmbiente
    {
        #region Propriedades
        /// <summary>
        /// Define qual o tipo de ambiente de Cobrança Bancaria esta sendo utilizado no ambiente e se sim ou se não
        /// </summary>
        public bool AmbienteCloud { get; set; }

        public string ObterPrefixoDeTabelaCobranca(string nomeDaTabela)
        {
            // Collection tables always get the prefix regardless of AmbienteCloud.
            return $"{TipoDeTabela.IV_IB.ToString()}_{nomeDaTabela}";
        }

        public string ObterPrefixoDaMigrationCobranca(string objectName)
        {
            // Only cloud setups prefix migration objects; otherwise the name passes through
            // unchanged, so a cloud flag change alters every migration name.
            string retorno = AmbienteCloud ? $"{TipoDeTabela.IV_IB.ToString()}_{objectName}" : $"{objectName}";
            return retorno;
        }      
        #endregion
    }
}
