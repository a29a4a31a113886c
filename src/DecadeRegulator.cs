/*
 * Snaps nonzero finite numbers onto a ladder of mantissas times powers of ten, rounding up or down
 * depending on whether the value's magnitude is above or below the previous result. Regulate
 * splits the value into a mantissa and a decade exponent with Decompose. It then picks a ladder
 * step with ScaleUp or ScaleDown, stores that step as the pivot, and writes it back through the
 * ref parameter via Compose. The pivot starts at 1 and persists between calls, so the same input
 * can round differently depending on call history. Clones carry the current pivot.
 */
using System;
using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{
    /// <summary>Provides the auto scaling.</summary>
    public sealed class DecadeRegulator : ICloneable
    {
        #region Public Methods
        /// <summary>Performs the auto scaling.</summary>
        /// <param name="value">The source number to be regulated.</param>
        /// <returns>The reference to this instance itself.</returns>
        public DecadeRegulator Regulate(ref double value)
        {
            // Zero, NaN and infinity have no decade, so they are returned unchanged and the pivot
            // is not touched.
            if (value == 0.0 || double.IsNaN(value) || double.IsInfinity(value))
                return this;

            var digested = Decompose(value);
            // An exact match with the last result leaves both the value and the pivot as they are.
            if (this.pivot.Equals(digested))
                return this;

            // With the default mantissas and pivot 1, an input of 3.2 is larger, so it scales up
            // to 5. Calling again with 3.2 then scales down from pivot 5 to 2.
            value = Compose(
                this.pivot = Math.Abs(Compose(this.pivot)) < Math.Abs(Compose(digested)) ?
                ScaleUp(digested) : ScaleDown(digested));
            return this;
        }

        object ICloneable.Clone()
        {
            return new DecadeRegulator(this);
        }
        #endregion


        #region Constructors
        /// <summary>Constructs a new instance.</summary>
        public DecadeRegulator()
            : this(CreateFallbackMantissas())
        {
        }

        /// <summary>Constructs a new instance.</summary>
        /// <param name="mantissas">Relative value array to be used on this decade regulator.</param>
        public DecadeRegulator(double[] mantissas)
        {
            // Sort reorders the caller's array in place, and the instance keeps that same array.
            // ScaleUp and ScaleDown rely on its ascending order.
            this.mantissas = mantissas == null || mantissas.Length == 0 ?
                CreateFallbackMantissas() : Sort(mantissas);
            this.pivot = new KeyValuePair<double, double>(1.0, 0.0);
        }

        private DecadeRegulator(DecadeRegulator x)
        {
            // The mantissa array is shared with the source, not copied.
            this.mantissas = x.mantissas;
            this.pivot = x.pivot;
        }
        #endregion


        #region Private Methods
        private KeyValuePair<double, double> ScaleUp(KeyValuePair<double, double> decomposed)
        {
            for (int i = 0; i < this.mantissas.Length; ++i)
            {
                if (this.mantissas[i] >= Math.Abs(decomposed.Key))
                    return new KeyValuePair<double, double>(
                        Math.Sign(decomposed.Key) * this.mantissas[i],
                        decomposed.Value);
            }
            // No mantissa reaches |Key|, so this moves to the smallest mantissa of the next
            // decade; with the defaults, 7 becomes 1e1 = 10.
            return new KeyValuePair<double, double>(Math.Sign(decomposed.Key) * this.mantissas[0],
                decomposed.Value + 1);
        }

        private KeyValuePair<double, double> ScaleDown(KeyValuePair<double, double> decomposed)
        {
            for (int i = this.mantissas.Length; 0 < i; )
            {
                if (this.mantissas[--i] <= Math.Abs(decomposed.Key))
                    return new KeyValuePair<double, double>(
                        Math.Sign(decomposed.Key) * this.mantissas[i],
                        decomposed.Value);
            }
            // No mantissa is at or below |Key|, so this moves to the largest mantissa of the
            // previous decade. With mantissas {2, 5}, an input of 1.5 becomes 5e-1 = 0.5.
            return new KeyValuePair<double, double>(
                Math.Sign(decomposed.Key) * this.mantissas[this.mantissas.Length - 1],
                decomposed.Value - 1);
        }

        private static KeyValuePair<double, double> Decompose(double value)
        {
            // Key is the signed mantissa, normally between 1 and 10 in magnitude, and Value is the
            // decade exponent; -0.034 gives (-3.4, -2).
            var exponent = Math.Log10(Math.Abs(value));
            exponent = Math.Floor(exponent);
            return new KeyValuePair<double, double>(
                value * Math.Pow(10.0, -1.0 * exponent), exponent);
        }

        private static double Compose(KeyValuePair<double, double> value)
        {
            return value.Key * Math.Pow(10.0, value.Value);
        }

        private static double[] Sort(double[] values)
        {
            Array.Sort(values);
            return values;
        }

        private static double[] CreateFallbackMantissas()
        {
            return new double[] { 1.0, 2.0, 5.0 };
        }
        #endregion


        #region Private Fields
        private readonly double[] mantissas;
        /// <summary>
        /// Holds the last regulated result as a (mantissa, exponent) pair, which the next input is
        /// compared against.
        /// </summary>
        private KeyValuePair<double, double> pivot;
        #endregion
    }
}
