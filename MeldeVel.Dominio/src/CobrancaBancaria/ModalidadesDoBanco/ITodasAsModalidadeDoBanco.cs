/*
 * Reads ModalidadeDoBanco entries for one bank code, as a plain list or grouped.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.ModalidadesDoBanco
{
    public interface ITodasAsModalidadeDoBanco
    {
        List<ModalidadeDoBanco> ObterTodasPor(string bancoCodigo);

        List<ModalidadeDoBanco> ObterAgrupadoPor(string bancoCodigo);
    }
}
