/*
 * Declares version checks that each return a bool: fixed thresholds, or a version string tested as
 * a prefix or as a minimum.
 */
namespace MeldeVel.Dominio.Sbo
{
    public interface ITodosSboVersion
    {
        bool EhSap92Pl04OuSuperior();
        bool EhVersaoIniciadaCom(string sapVersao);
        bool EhVersaoIgualOuSuperior(string sapVersao);
        bool EhSap93OuSuperior();
        bool EhSap10OuSuperior();
        bool EqualOrMoreThenSap91Pl04();
    }
}
