/*
 * Declares a class whose only member is an empty constructor, so it holds no state.
 */
using OblaVan.RentaDor.Components;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Application
{
    public class Synchronization
    {
        public Synchronization()
        {
        }
    }
}
