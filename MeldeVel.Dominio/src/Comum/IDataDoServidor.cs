/*
 * Puts reading the current DateTime behind an interface so it can be substituted.
 */
using System;

namespace MeldeVel.Dominio.Comum
{
    public interface IDataDoServidor
    {
        DateTime DataAgora();
    }
}
