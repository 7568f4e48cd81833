/*
 * Ranks the tectonic plates around a WGS84 coordinate using a fixed static table. Each table entry
 * gives a plate, a rank, a parent plate and one boundary polygon, so a plate drawn as several
 * polygons has several entries. GetNeighbours builds a TectonicsPlateList whose Calculate fills
 * one TectonicsPlateInfo per table entry, linked back to the table by its Plate index. Calculate
 * tests containment and takes rough distances, marks the parents of containing plates, keeps one
 * polygon per plate, then sorts with CompareBestFirst and refines the leading distances.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// Class to provide details of the nearest tectonics plates for a
    /// given position. Indicates overlapping plates, distances and how to get a better
    /// estimate where necessary.
    /// </summary>
    public class Tectonics
    {
        #region Data

        //! \private
        internal static readonly List<PlateDefinition> Plates = new List<PlateDefinition>
        {
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Amur, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Amur),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Sandwich, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Antarctica, PlateBoundaries.Sandwich),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Shetland, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Antarctica, PlateBoundaries.Shetland),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Antarctica, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Antarctica),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Arabia, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Arabia),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Woodlark, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Woodlark),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Tonga, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Tonga),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Niuafoou, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Niuafoou),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Maoke, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Maoke),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Kermadec, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Kermadec1),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Kermadec, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Kermadec2),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Futuna, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Futuna),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Australia1),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Australia2),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Panama, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Caribbean, PlateBoundaries.Panama),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Caribbean, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Caribbean),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Cocos, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Cocos),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Timor, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Timor),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Sunda, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Sunda),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Okinawa, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Okinawa),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.MoluccaSea, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.MoluccaSea),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Burma, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Burma),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.BandaSea, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.BandaSea),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Anatolia, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Anatolia),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.AegeanSea, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.AegeanSea),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Eurasia),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.India, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.India),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.JuanDeFuca, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.JuanDeFuca),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Nazca, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Nazca),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.NorthAmerica, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.NorthAmerica),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Nubia, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Nubia),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Okhotsk, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.NorthAmerica, PlateBoundaries.Okhotsk),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.SolomonSea, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.SolomonSea),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.NewHebrides, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.NewHebrides),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.NorthBismarck, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.NorthBismarck),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Manus, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.Manus),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.JuanFernandez, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.JuanFernandez),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Galapagos, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.Galapagos),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Easter, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.Easter),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.ConwayReef, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.ConwayReef),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Caroline, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.Caroline),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.BalmoralReef, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.BalmoralReef1),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.BalmoralReef, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.BalmoralReef2),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.BirdsHead, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.BirdsHead),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Pacific1),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Pacific2),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Pacific3),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Mariana, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.PhilippineSea, PlateBoundaries.Mariana),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.PhilippineSea, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.PhilippineSea),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Rivera, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Cocos, PlateBoundaries.Rivera),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Scotia, 2, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.Scotia),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Somalia, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Nubia, PlateBoundaries.Somalia),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.NorthAndes, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.SouthAmerica, PlateBoundaries.NorthAndes),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Altiplano, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.SouthAmerica, PlateBoundaries.Altiplano),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.SouthAmerica, 1, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.None, PlateBoundaries.SouthAmerica),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.SouthBismarck, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Pacific, PlateBoundaries.SouthBismarck),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Yangtze, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Eurasia, PlateBoundaries.Yangtze),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Capricorn, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Capricorn),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Lwandle, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Nubia, PlateBoundaries.Lwandle),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Macquarie, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Australia, PlateBoundaries.Macquarie),
            new PlateDefinition(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.Sur, 3, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate.SouthAmerica, PlateBoundaries.Sur)
        };
        #endregion

        #region Internal Methods

        //! \private
        /// <summary>Get a plate number by ID (internal)</summary>
        /// Searches the list of indexed plates for the one
        /// with the specified TectonicPlate value. If it can't be found then 
        /// none is returned
        /// <param name="plateId">The TectonicPlate value to check</param>
        /// <returns>The index of the plateId passed. If it can't be found
        /// returns 0.</returns>
        internal static int IndexFromPlate(Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate plateId)
        {
            // This is a linear search in table order, so a plate listed with several polygons
            // returns the position of its first entry. For example, Australia gives 12 (the
            // Australia1 entry), never 13.
            for (int plateIndex = 0; plateIndex < Plates.Count; plateIndex++)
            {
                if (Plates[plateIndex].Plate == plateId)
                {
                    return plateIndex;
                }
            }

            // No entry uses TectonicPlate.None, so a None lookup lands here. Because 0 is also
            // Amur's position, a result of 0 does not say which case occurred. Calculate treats 0
            // as the end of its parent walk.
            return 0;
        }

        //! \private
        /// <summary>Sort function for best match first</summary>
        /// As many points can be available as the intersection
        /// of a number of tectonic plates (plus proximity to ones outside boundaries)
        /// this will determine if first is better than second
        /// <param name="first">Tectonics plate info to check for best</param>
        /// <param name="second">Tectonics plate info to check for worse than first</param>
        /// <returns>0 if equal. Negative if first is better than second and positive otherwise.</returns>
        internal static int CompareBestFirst(TectonicsPlateInfo first, TectonicsPlateInfo second)
        {
            // Must be inside the plate and have highest rank
            if (first.Inside && second.Inside)
            {
                // When both entries are inside, the higher rank sorts first. Ranks are bytes
                // promoted to int, so first rank 3 against second rank 1 gives 1 - 3 = -2. That
                // puts the rank-3 sub-plates, the only entries with a parent, ahead of the plates
                // containing them.
                return second.Rank - first.Rank;
            }

            // Inside plates are better than those outside
            if (first.Inside)
            {
                // An inside entry precedes any outside entry, whatever its distance.
                return -1;
            }

            // When neither entry is inside, the nearer one sorts first. Bounding-box hits with
            // distance 0 rise to the top of the outside group, and entries set to double.MaxValue
            // sink to its end.
            if (!second.Inside)
            {
                // Closest plate wins when all else is equal
                return (first.Distance == second.Distance) ? 0 : ((first.Distance > second.Distance) ? 1 : -1);
            }

            return 1;
        }
        #endregion

        #region Public methods
        /// Gets the number of plates that are defined
        /// <returns>The number of plates that are defined</returns>
        public static int GetPlateCount()
        {
            // This counts table entries, not distinct plates; each extra polygon of Pacific,
            // Australia, Kermadec or BalmoralReef adds one, giving 61.
            return (Plates.Count);
        }

        /// Get details of what tectonic plates are near
        /// a given coordinate
        ///<param name="whereFor">Coordinate that we wish to analyse</param>
        public static TectonicsPlateList GetNeighbours(CoordWGS84 whereFor)
        {
            // The list holds one result per table entry, not only for nearby plates, and its array
            // length matches this Count.
            var nearby = new TectonicsPlateList { Count = Plates.Count };
            // Until Calculate runs, every element holds default zero values.
            nearby.Calculate(whereFor);
            return nearby;           
        }

        /// Gets the plate enum value for a given plate number
        /// <param name="index">Valid plate number/index (ranged checked needed)</param>
        /// <returns>Plate enum value.</returns>
        public static Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate PlateFromIndex(int index)
        {
            // There is no range check here, so an index outside 0 to GetPlateCount() - 1 makes the
            // List indexer throw ArgumentOutOfRangeException. Every TectonicsPlateInfo.Plate value
            // set by Calculate is a valid input.
            return Plates[index].Plate;
        }

        #endregion
    }

    /// <summary>
    /// Class to contain list of tectonics plate information elements about the nearest plates.
    /// </summary>
    public class TectonicsPlateList
    {
        /// The getter for this property gets the number of items in the array <see cref="Info"/>
        public int Count { get; internal set; }

        ///  The getter for this property gets the internal array
        public TectonicsPlateInfo[] Info
        {
            // This returns the backing array itself, so a caller's writes change this list's
            // results. After Calculate the array is in best-first order, not table order.
            get { return m_data; }
        }

        /// <summary>
        /// The array is sized from the table once at construction, and each Calculate call
        /// overwrites every field of every element.
        /// </summary>
        readonly TectonicsPlateInfo[] m_data = new TectonicsPlateInfo[Tectonics.Plates.Count];

        /// <summary>
        /// The parent pass and the duplicate pass read m_data[k] as table entry k. That holds only
        /// because the first loop sets Plate to i and no sort has run yet; sorting earlier would
        /// make both passes touch the wrong entries.
        /// </summary>
        internal void Calculate(CoordWGS84 whereFor)
        {
            int plateCount = Tectonics.Plates.Count;

            /* For initial pass get rank and wether inside immediate boundary (or likely
             * to be.
            */
            for (int i = 0; i < plateCount; ++i)
            {
                // Rank is copied so that CompareBestFirst can order entries without reading the
                // table.
                m_data[i].Rank = Tectonics.Plates[i].Rank;
                // The table position survives Array.Sort, so each sorted result can still be
                // traced back to its definition.
                m_data[i].Plate = i;
                // The cheap bounding-box test screens points before the polygon test.
                if (Tectonics.Plates[i].IsInBoundingBox(whereFor.Lat, whereFor.Long))
                {
                    if (Tectonics.Plates[i].IsInsidePolygon(whereFor.Lat, whereFor.Long))
                    {
                        //! We are well inside the plate
                        m_data[i].Distance = 0.0;
                        m_data[i].Inside = true;
                        m_data[i].Accurate = true;
                    }
                    else
                    {
                        //! Only likely to be inside the bounding box
                        m_data[i].Distance = 0.0;
                        // Distance 0 with Accurate false sorts this entry ahead of the other
                        // outside entries, so the refinement loop computes its real distance
                        // early.
                        m_data[i].Inside = false;
                        m_data[i].Accurate = false;
                    }
                }
                else
                {
                    // m_data[i].Plate equals i at this point; outside the box only a rough
                    // distance is taken.
                    m_data[i].Distance = Tectonics.Plates[m_data[i].Plate].ApproximateDistance(whereFor);
                    m_data[i].Accurate = false;
                    m_data[i].Inside = false;
                }
            } /* Setup loop */

            /* For each plate that is inside another plate set the other plate as just
             * inside
            */
            for (int i = 0; i < Tectonics.Plates.Count; ++i)
            {
                // A point inside a sub-plate is inside its parent too, so the parent is marked
                // inside even if its own polygon test failed.
                if (m_data[i].Inside)
                {
                    // The lookup yields only the parent's first table entry, so for Australia just
                    // Australia1 (12) is marked. Every parent in this table has parent None, so
                    // each walk takes one step. For example, Rivera (49) marks Cocos (16), then
                    // None gives 0 and the walk stops.
                    int sp = Tectonics.IndexFromPlate(Tectonics.Plates[i].Parent);
                    while (sp != 0)
                    {
                        m_data[sp].Inside = true;
                        m_data[sp].Accurate = true;
                        m_data[sp].Distance = 0.0;
                        sp = Tectonics.IndexFromPlate(Tectonics.Plates[sp].Parent);
                    }
                }
            }

            /* For each not inside plate exclude any plate that has the same pair as a closer plate
            */

            for (int i = 0; i < Tectonics.Plates.Count; ++i)
            {
                // Each entry is paired with every earlier one. Only polygons of the same plate
                // match, which leaves one competitive polygon per plate.
                for (int j = 0; j < i; ++j)
                {
                    if (Tectonics.Plates[m_data[j].Plate].Plate == Tectonics.Plates[m_data[i].Plate].Plate)
                    {
                        // The earlier entry wins if it is inside or strictly nearer; on equal
                        // distances the later entry wins. Take Pacific1 at 500, Pacific2 at 200
                        // and Pacific3 at 300. For pair (45,44), 500 < 200 fails, so Pacific1
                        // becomes MaxValue. For pair (46,44), MaxValue < 300 fails, so Pacific1
                        // stays MaxValue. For pair (46,45), 200 < 300 holds, so Pacific3 becomes
                        // MaxValue, and only Pacific2 keeps its distance.
                        if (m_data[j].Inside || m_data[j].Distance < m_data[i].Distance)
                        {
                            // Only Distance changes, so an inside entry set to MaxValue still
                            // sorts among the inside entries by rank.
                            m_data[i].Distance = double.MaxValue;
                        }
                        else
                        {
                            m_data[j].Distance = double.MaxValue;
                        }
                    }
                }
            }

            bool found;
            do
            {
                // Array.Sort is not stable, so entries that compare equal, such as two inside
                // entries of equal rank, may come out in either order.
                Array.Sort(m_data, Tectonics.CompareBestFirst);

                found = false;
                // Only the first TectonicsLimits.MaxAccurateDistances positions are refined. That
                // limit must not exceed the table size, or m_data[i] goes out of range.
                for (int i = 0; i < TectonicsLimits.MaxAccurateDistances; ++i)
                {
                    // Any leading entry still approximate is refined, including a bounding-box hit
                    // or an entry set to MaxValue.
                    if (!m_data[i].Accurate)
                    {
                        found = true;
                        // The accurate distance can move an entry down, so the loop sorts again
                        // until a pass finds every leading entry already accurate. Each pass that
                        // repeats marks at least one more entry Accurate, and none are ever reset,
                        // so there are at most 62 passes.
                        m_data[i].Distance = Tectonics.Plates[m_data[i].Plate].AccurateDistance(whereFor);
                        m_data[i].Accurate = true;
                    }
                }
            }
            while (found);
          }
    }
}
