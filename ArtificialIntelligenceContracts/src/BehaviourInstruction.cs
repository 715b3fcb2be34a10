using System.Collections.Generic;
using BaseContracts;
using BaseTypes;
using IOInterface;

namespace ArtificialIntelligence.Contracts
{
    public class BehaviourInstruction
    {
        /// <summary>
        /// Gets the behaviour.
        /// </summary>
        /// <value>The behaviour.</value>
        public Behaviour Behaviour { get; set; }

        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <value>The direction.</value>
        public Direction? Direction { get; set; }

        /// <summary>
        /// Gets the view degree.
        /// </summary>
        /// <value>The view degree.</value>
        public Degree ViewDegree { get; set; }

        /// <summary>
        /// Gets the movement degree.
        /// </summary>
        /// <value>The movement degree.</value>
        public Degree? MovementDegree { get; set; }

        /// <summary>
        /// Gets the movement vector.
        /// </summary>
        /// <value>The movement vector.</value>
        public Vector2D MovementVector { get; set; }

        /// <summary>
        /// Gets the percent.
        /// </summary>
        /// <value>The percent.</value>
        public double Percent { get; set; }

        /// <summary>
        /// Gets the speed.
        /// </summary>
        /// <value>The speed.</value>
        public double? Speed { get; set; }
    }

    #region IBehaviourStrategy

    /// <summary>
    /// IBehaviourStrategy
    /// </summary>
    public interface IBehaviourStrategy
    {
        /// <summary>
        /// Movements the can be breaked.
        /// </summary>
        /// <returns></returns>
        bool MovementCanBeBreaked();

        /// <summary>
        /// Gets the instruction.
        /// </summary>
        /// <param name="behaviourParameters">The behaviour parameters.</param>
        /// <returns></returns>
        BehaviourInstruction GetInstruction(BehaviourParameters behaviourParameters);

        /// <summary>
        /// Activities the is necessary.
        /// </summary>
        /// <returns></returns>
        bool ActivityIsNecessary();
    }

    /// <summary>
    /// ICollapseObserver
    /// </summary>
    public interface ICollapseObserver
    {
        /// <summary>
        /// Characters the has collapsed.
        /// </summary>
        void CharacterHasCollapsed();
    }

    /// <summary>
    /// IDegreeRotater
    /// </summary>
    public interface IDegreeRotater
    {
        /// <summary>
        /// Gets the next degree.
        /// </summary>
        /// <param name="degree">The degree.</param>
        /// <returns></returns>
        Degree GetNextDegree(Degree degree);
    }

    /// <summary>
    /// IDestructibleBody
    /// </summary>
    public interface IDestructibleBody
    {
        /// <summary>
        /// Gets the body status.
        /// </summary>
        /// <value>The body status.</value>
        MainBodyStatus BodyStatus { get; }

        /// <summary>
        /// Gets the body parts.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="degree">The degree.</param>
        /// <returns></returns>
        IList<IWorldElement> GetBodyParts(Position3D position, Degree degree);
    }

    /// <summary>
    /// IDestructibleBodyPart
    /// </summary>
    public interface IDestructibleBodyPart
    {
        /// <summary>
        /// Adapts the shape.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="degree">The degree.</param>
        void AdaptShape(Position3D position, Degree degree);
    }

    /// <summary>
    /// IDestructibleBodyProvider
    /// </summary>
    public interface IDestructibleBodyProvider
    {
        /// <summary>
        /// Gets the destructible body.
        /// </summary>
        /// <returns></returns>
        IDestructibleBody GetDestructibleBody();

        /// <summary>
        /// Sets the destructible body.
        /// </summary>
        /// <param name="destructibleBody">The destructible body.</param>
        void SetDestructibleBody(IDestructibleBody destructibleBody);
    }

    /// <summary>
    /// IDestructionNotifier
    /// </summary>
    public interface IDestructionNotifier
    {
        /// <summary>
        /// Adds the destruction observer.
        /// </summary>
        /// <param name="destructionObserver">The destruction observer.</param>
        void AddDestructionObserver(IDestructionObserver destructionObserver);

        /// <summary>
        /// Adds the exit wound observer.
        /// </summary>
        /// <param name="exitWoundObserver">The exit wound observer.</param>
        void AddExitWoundObserver(IExitWoundObserver exitWoundObserver);
    }

    /// <summary>
    /// IDestructionObserver
    /// </summary>
    public interface IDestructionObserver
    {
        /// <summary>
        /// Notifies the full destruction.
        /// </summary>
        /// <param name="bodyPart">The body part.</param>
        /// <param name="position">The position.</param>
        void NotifyFullDestruction(BodyPart bodyPart, Position3D position);

        /// <summary>
        /// Notifies the inner destruction.
        /// </summary>
        void NotifyInnerDestruction();
    }

    /// <summary>
    /// IDirectionDecider
    /// </summary>
    public interface IDirectionDecider
    {
        /// <summary>
        /// Gets the movement direction.
        /// </summary>
        /// <param name="desiredNumberOfSteps">The desired number of steps.</param>
        /// <param name="orientation">The orientation.</param>
        /// <returns></returns>
        Degree? GetMovementDirection(int desiredNumberOfSteps, Degree orientation);
    }

    /// <summary>
    /// IDucker
    /// </summary>
    public interface IDucker
    {
        /// <summary>
        /// Determines whether this instance is ducking.
        /// </summary>
        /// <returns></returns>
        bool IsDucking();

        /// <summary>
        /// Starts the ducking.
        /// </summary>
        void StartDucking();

        /// <summary>
        /// Gets the duck result.
        /// </summary>
        /// <returns></returns>
        DuckResult GetDuckResult();
    }

    /// <summary>
    /// IExitWoundObserver
    /// </summary>
    public interface IExitWoundObserver
    {
        /// <summary>
        /// Notifies the exit wound.
        /// </summary>
        /// <param name="bodyPart">The body part.</param>
        /// <param name="position">The position.</param>
        /// <param name="directionVector">The direction vector.</param>
        /// <param name="destructionStrength">The destruction strength.</param>
        void NotifyExitWound(BodyPart bodyPart, Position3D position, Vector3D directionVector, double destructionStrength);
    }

    /// <summary>
    /// IExploder
    /// </summary>
    public interface IExploder
    {
        /// <summary>
        /// Explodes the specified position.
        /// </summary>
        /// <param name="position">The position.</param>
        void Explode(Position3D position);
    }

    /// <summary>
    /// IExplosionDamageSharer
    /// </summary>
    public interface IExplosionDamageSharer
    {
        /// <summary>
        /// Shares the damage.
        /// </summary>
        /// <param name="explosionPosition">The position.</param>
        /// <param name="destructionStrength">The destruction strength.</param>
        /// <param name="bodyParts">The body parts.</param>
        void ShareDamage(Position3D explosionPosition, double destructionStrength, IList<IWorldElement> bodyParts);
    }

    /// <summary>
    /// IExplosionVulnerable
    /// </summary>
    public interface IExplosionVulnerable
    {
        /// <summary>
        /// Yous the got hit.
        /// </summary>
        /// <param name="explosionPosition">The position.</param>
        /// <param name="destructionStrength">The destruction strength.</param>
        void YouGotHit(Position3D explosionPosition, double destructionStrength);
    }

    /// <summary>
    /// IFollowDecider
    /// </summary>
    public interface IFollowDecider
    {
        /// <summary>
        /// Gots to follow.
        /// </summary>
        /// <returns></returns>
        bool GotToFollow();
    }

    /// <summary>
    /// IFootSwitcher
    /// </summary>
    public interface IFootSwitcher
    {
        /// <summary>
        /// Gets the leading foot.
        /// </summary>
        /// <param name="percentOfAnimation">The percent of animation.</param>
        /// <returns></returns>
        Behaviour GetLeadingFoot(double percentOfAnimation);

        /// <summary>
        /// Switches the foot.
        /// </summary>
        void SwitchFoot();
    }

    /// <summary>
    /// IFreeSpaceTester
    /// </summary>
    public interface IFreeSpaceTester
    {
        /// <summary>
        /// Gets the number of free units.
        /// </summary>
        /// <param name="excludedStartPosition">The excluded start position.</param>
        /// <param name="directionVector">The direction vector.</param>
        /// <param name="radius">The radius.</param>
        /// <param name="minHeight">The minimum height.</param>
        /// <param name="desiredUnits">The desired units.</param>
        /// <returns></returns>
        int GetNumberOfFreeUnits(Position3D excludedStartPosition, Vector3D directionVector, double radius, double minHeight, int desiredUnits);
    }

    /// <summary>
    /// IFullVulnerable
    /// </summary>
    public interface IFullVulnerable : IVulnerable, IExplosionVulnerable
    {
        /// <summary>
        /// Heals the specified available health points.
        /// </summary>
        /// <param name="availableHealthPoints">The available health points.</param>
        /// <returns></returns>
        int Heal(int availableHealthPoints);
    }

    /// <summary>
    /// IHipHeightProvider
    /// </summary>
    public interface IHipHeightProvider
    {
        /// <summary>
        /// Gets the hip height.
        /// </summary>
        /// <returns></returns>
        double GetRelativeHipHeight();
    }

    /// <summary>
    /// IRandomDurationGenerator
    /// </summary>
    public interface IRandomDurationGenerator
    {
        /// <summary>
        /// Determines whether this instance is finished.
        /// </summary>
        /// <returns></returns>
        bool IsFinished();

        /// <summary>
        /// Starts the random duration.
        /// </summary>
        void StartRandomDuration();
    }

    /// <summary>
    /// IRotater
    /// </summary>
    public interface IRotater
    {
        /// <summary>
        /// Determines whether this instance is rotating.
        /// </summary>
        /// <returns></returns>
        bool IsRotating();

        /// <summary>
        /// Gets the rotation result.
        /// </summary>
        /// <returns></returns>
        RotationResult GetRotationResult();

        /// <summary>
        /// Starts the random rotation.
        /// </summary>
        /// <param name="startDegree">The start degree.</param>
        void StartRandomRotation(Degree startDegree);

        /// <summary>
        /// Starts the rotation.
        /// </summary>
        /// <param name="startDegree">The start degree.</param>
        /// <param name="endDegree">The end degree.</param>
        void StartRotation(Degree startDegree, Degree endDegree);
    }

    /// <summary>
    /// IRotationBehaviourMapper
    /// </summary>
    public interface IRotationBehaviourMapper
    {
        /// <summary>
        /// Determines the behaviour.
        /// </summary>
        /// <param name="percentOfCurrentDegree">The percent of current degree.</param>
        /// <param name="degreeDelta">The degree delta.</param>
        /// <returns></returns>
        Behaviour DetermineBehaviour(double percentOfCurrentDegree, int degreeDelta);
    }

    /// <summary>
    /// ISmoker
    /// </summary>
    public interface ISmoker
    {
        /// <summary>
        /// Smokes the specified position.
        /// </summary>
        /// <param name="position">The position.</param>
        void Smoke(Position3D position);
    }

    /// <summary>
    /// ISoundObserver
    /// </summary>
    public interface ISoundObserver
    {
        /// <summary>
        /// Sets the sound notfication.
        /// </summary>
        /// <param name="noiseLevel">The noise level.</param>
        /// <param name="position">The position.</param>
        void SetSoundNotfication(NoiseLevel noiseLevel, Position3D position);
    }

    /// <summary>
    /// ISoundSharer
    /// </summary>
    public interface ISoundSharer
    {
        /// <summary>
        /// Sounds the can be hearedl.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns></returns>
        bool SoundCanBeHeared(Position3D position);

        /// <summary>
        /// Sound is near enough to identify position.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns></returns>
        bool SoundIsNearEnoughToIdentifyPosition(Position3D position);
    }

    #endregion

    /// <summary>
    /// ISpinningAccelerator
    /// </summary>
    public interface ISpinningAccelerator
    {
        /// <summary>
        /// Gets the accelerated degree.
        /// </summary>
        /// <param name="currentDegree">The current degree.</param>
        /// <returns></returns>
        Degree GetAcceleratedDegree(Degree currentDegree);
    }

    /// <summary>
    /// IStepFreeSpaceTester
    /// </summary>
    public interface IStepFreeSpaceTester
    {
        /// <summary>
        /// Gets the number of free steps.
        /// </summary>
        /// <param name="degree">The degree.</param>
        /// <param name="numberOfDesiredSteps">The number of desired steps.</param>
        /// <returns></returns>
        int GetNumberOfFreeSteps(Degree degree, int numberOfDesiredSteps);
    }

    /// <summary>
    /// ITargetDegreeCalculator
    /// </summary>
    public interface ITargetDegreeCalculator
    {
        /// <summary>
        /// Calculates the target degree.
        /// </summary>
        /// <param name="viewerPosition">The viewer position.</param>
        /// <param name="targetPosition">The target position.</param>
        /// <returns></returns>
        Degree CalculateTargetDegree(Position3D viewerPosition, Position3D targetPosition);
    }

    /// <summary>
    /// IUpdateTimer
    /// </summary>
    public interface IUpdateTimer
    {
        /// <summary>
        /// Determines whether [update is necessary].
        /// </summary>
        /// <returns></returns>
        bool UpdateIsNecessary();
    }

    /// <summary>
    /// IViewFieldElementProvider
    /// </summary>
    public interface IViewFieldElementProvider
    {
        /// <summary>
        /// Gets the view field element.
        /// </summary>
        /// <param name="viewerPosition">The viewer position.</param>
        /// <param name="viewDegree">The view degree.</param>
        /// <returns></returns>
        IWorldElement GetViewFieldElement(Position3D viewerPosition, Degree viewDegree);
    }

    /// <summary>
    /// IVisibilityTester
    /// </summary>
    public interface IVisibilityTester
    {
        /// <summary>
        /// Starts the visibility test.
        /// </summary>
        /// <param name="viewingElement">The viewing element.</param>
        /// <param name="visibilityTestElement">The visibility test element.</param>
        /// <param name="listProvider">The list provider.</param>
        void StartVisibilityTest(IWorldElement viewingElement, IWorldElement visibilityTestElement, IListProvider<IWorldElement> listProvider);

        /// <summary>
        /// Determines whether this instance is testing.
        /// </summary>
        /// <returns></returns>
        bool Testing();

        /// <summary>
        /// Elements the is visible.
        /// </summary>
        /// <returns></returns>
        bool ElementIsVisible();
    }

    /// <summary>
    /// IVulnerable
    /// </summary>
    public interface IVulnerable
    {
        /// <summary>
        /// Yous the got hit.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="destructionStrength">The destruction strength.</param>
        /// <param name="directionVector">The direction vector.</param>
        void YouGotHit(Position3D position, double destructionStrength, Vector3D directionVector);
    }

    /// <summary>
    /// IWeaponFirerer
    /// </summary>
    public interface IWeaponFirerer
    {
        /// <summary>
        /// Fires the specified weapon owner position.
        /// </summary>
        /// <param name="weaponOwnerPosition">The weapon owner position.</param>
        /// <param name="targetElement">The target element.</param>
        /// <param name="weaponOwnerOrientation">The weapon owner orientation.</param>
        void Fire(Position3D weaponOwnerPosition, IWorldElement targetElement, Degree weaponOwnerOrientation);
    }

    /// <summary>
    /// MainBodyStatus 
    /// </summary>
    public enum MainBodyStatus
    {
        /// <summary>
        /// The full body
        /// </summary>
        FullBody,
        /// <summary>
        /// The no head
        /// </summary>
        NoHead,
        /// <summary>
        /// The no legs
        /// </summary>
        NoLegs,
        /// <summary>
        /// The no arms
        /// </summary>
        NoArms,
        /// <summary>
        /// The no torso
        /// </summary>
        NoTorso,
        /// <summary>
        /// The deadly injured
        /// </summary>
        DeadlyInjured
    }

    /// <summary>
    /// IBehaviourMapper
    /// </summary>
    public interface IBehaviourMapper
    {
        /// <summary>
        /// Maps the behaviour.
        /// </summary>
        /// <param name="behaviour">The behaviour.</param>
        /// <param name="bodyStatus">The body status.</param>
        /// <returns></returns>
        Behaviour MapBehaviour(Behaviour behaviour, MainBodyStatus bodyStatus);
    }
}
