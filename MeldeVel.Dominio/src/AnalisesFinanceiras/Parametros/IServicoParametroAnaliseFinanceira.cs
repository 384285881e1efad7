/*
 * Service contract for the analysis parameter record: read it with no key, save it, and create
 * user tables and fields.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.Parametros
{
    public interface IServicoParametroAnaliseFinanceira
    {
        ParametroAnaliseFinanceira Obter();
        void Salvar(ParametroAnaliseFinanceira parametroDeAnalise);
        void CriarTabelasECamposDeUsuario();
    }
}
