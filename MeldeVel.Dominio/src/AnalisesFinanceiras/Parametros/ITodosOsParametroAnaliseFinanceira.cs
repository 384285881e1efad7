/*
 * Repository contract for the analysis parameter record: Obter takes no key, so one record is
 * read, and insert and update are separate calls.
 */
namespace MeldeVel.Dominio.AnalisesFinanceiras.Parametros
{
    public interface ITodosOsParametroAnaliseFinanceira
    {
        ParametroAnaliseFinanceira Obter();
        void Incluir(ParametroAnaliseFinanceira parametroDeAnalise);
        void Atualizar(ParametroAnaliseFinanceira parametroDeAnalise);
    }
}
