/*
 * Reflection helpers that read private fields and call the protected On... methods of controls.
 * The assembly attribute runs tests one at a time, since a test swaps the process-wide
 * Console.Out.
 */
using System;
using System.Reflection;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Atteint les champs privés et les déclencheurs protégés des contrôles, comme le ferait un clic.
    /// </summary>
    static class Outils
    {
        const BindingFlags Tous = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Champ<T>(object objet, string nom)
        {
            // Walks up through the base types because GetField does not return private fields
            // declared by a base class.
            for (Type t = objet.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo champ = t.GetField(nom, Tous);
                if (champ != null)
                    return (T)champ.GetValue(objet);
            }
            throw new MissingFieldException(nom);
        }

        public static void Declenche(object objet, string methode, EventArgs e)
        {
            objet.GetType().GetMethod(methode, Tous, null, new[] { e.GetType() }, null).Invoke(objet, new object[] { e });
        }
    }
}
