/*
 * Builds one process-wide Unity container on first request and fills it with the mappings from the
 * shared interfaces to their implementations. Callers reach it only through GetContainer, which
 * triggers RegisterTypes once and then keeps returning that same container. Many interfaces have
 * several implementations registered under names taken from enum values, so a caller picks a
 * variant by passing, for example, ActivityModelType.CommentOnMovie.ToString(), which is the
 * string "CommentOnMovie". Where an implementation has more than one constructor, an
 * InjectionConstructor listing ResolvedParameter types selects the one Unity calls and resolves
 * each argument from the container.
 */
using Common.Core.Activities;
using Common.Core.Activities.Models;
using Common.Core.Pertinences;
using Common.Core.PhotoPropagers;
using Common.Core.Searches;
using Common.Core.Searches.Classifiers;
using Common.Core.UserInvitations;
using Common.Datas.CollectionFactories.Activities;
using Common.Factories;
using Common.Notes;
using Common.Providers.Movies;
using Common.Providers.Users;
using Common.SharedObject;
using Common.SharedObject.Award;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Common.Updaters.Activities;
using Common.Updaters.Comments;
using Common.Updaters.Likers;
using Common.Updaters.Movies;
using Common.Updaters.Notes;
using Common.Updaters.Persons;
using Common.Updaters.Series;
using Common.Updaters.Users;
using Evrifen.Service.Utilities;
using Evrifen.Service.Utilities.Emails;
using Evrifen.Service.Utilities.PhoneNumber;
using System;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace Common.Containers
{
    /// <summary>
    /// Every member is static, so all callers share the single container held below.
    /// </summary>
    public class UnityContainerCommon
    {
        /// <summary>
        /// Lazy defers construction until the first Value read and, in its default thread-safe
        /// mode, runs the factory once even when several threads ask at the same moment, so
        /// registration never runs twice.
        /// </summary>
        private static readonly Lazy<IUnityContainer> Container = new Lazy<IUnityContainer>(() =>
        {
            var container = new UnityContainer();
            // Registration finishes before the container is handed out, so no caller can resolve
            // from a partly filled container.
            RegisterTypes(container);
            return container;
        });

        /// <summary>
        /// Returns the same container on every call; what each Resolve builds depends on the
        /// registrations below.
        /// </summary>
        public static IUnityContainer GetContainer()
        {
            return Container.Value;
        }

        /// <summary>
        /// Each string name given here must match the name callers pass to Resolve, so renaming an
        /// enum member changes the key callers must use.
        /// </summary>
        private static void RegisterTypes(IUnityContainer container)
        {
            // The activity builders pin their logger through ResolvedParameter<NLog.ILogger>.
            container.RegisterInstance<NLog.ILogger>(NLog.LogManager.GetLogger("Common"));
            // A registration with no name and no lifetime manager is a default transient mapping:
            // each Resolve of the interface builds a new implementation instance.
            container.RegisterType<IMovieDataReducer, MovieDataReducer>();
            container.RegisterType<IUserDataReducer, UserDataReducer>();
            // Because the logger was registered as an instance, every builder receives that one
            // shared logger object rather than a new one.
            container.RegisterType<IMovieCommentActivitiesBuilder, MovieCommentActivitiesBuilder>(
            new InjectionConstructor(new ResolvedParameter<NLog.ILogger>()));
            container.RegisterType<IAllActivitiesBuilder, AllActivitiesBuilder>(
                        new InjectionConstructor(new ResolvedParameter<NLog.ILogger>()));

            // Selects the EvaluateItemFinder constructor that takes one Cinema, which Unity
            // resolves from the container when the finder is built.
            container.RegisterType<IEvaluateItemFinder, EvaluateItemFinder>(
                    new InjectionConstructor(new ResolvedParameter<Cinema>()));

            #region bulk loaders and entity extractors

            // Extractors are keyed by ActivitiesEntityType names and bulk loaders by
            // ActivityEntityType names; both enums spell their members User and Movie, so either
            // interface is resolved with the strings "User" or "Movie".
            container.RegisterType<IActivitiesEntityIdsExtractor, ActivitiesUserIdsExtractor>(ActivitiesEntityType.User.ToString());
            container.RegisterType<IActivitiesEntityIdsExtractor, ActivitiesMovieIdsExtractor>(ActivitiesEntityType.Movie.ToString());
            container.RegisterType<IActivitiesBulkLoader, ActivitiesUsersBulkLoader>(ActivityEntityType.User.ToString());
            container.RegisterType<IActivitiesBulkLoader, ActivitiesMoviesBulkLoader>(ActivityEntityType.Movie.ToString());
            #endregion
            #region Activity response builder

            // One argument array is shared by all six response builders, so each is built through
            // its constructor taking a logger, an ActivityData and an ICollection of bulk loaders,
            // in that order; editing the array affects all six registrations.
            object[] constructorArguments = {new ResolvedParameter<NLog.ILogger>(),
                        new ResolvedParameter<Datas.CollectionFactories.Activities.ActivityData>(),
                        new ResolvedParameter<System.Collections.Generic.ICollection<IActivitiesBulkLoader>>() };
            // Each builder is keyed by its ActivityModelType name; resolving
            // IActivityResponseBuilder with "ReactionOnCommentMovie" yields a
            // ReactionOnCommentMovieResponseBuilder.
            container.RegisterType<IActivityResponseBuilder, CommentOnMovieResponseBuilder>(ActivityModelType.CommentOnMovie.ToString(),
                new InjectionConstructor(constructorArguments));
            container.RegisterType<IActivityResponseBuilder, CommentOnCategoryNoteResponseBuilder>(ActivityModelType.CommentOnCategoryNote.ToString(),
                new InjectionConstructor(constructorArguments));
            container.RegisterType<IActivityResponseBuilder, CommentOnRoleNoteResponseBuilder>(ActivityModelType.CommentOnRoleNote.ToString(),
                new InjectionConstructor(constructorArguments));
            container.RegisterType<IActivityResponseBuilder, ReactionOnCommentCategoryNoteResponseBuilder>(ActivityModelType.ReactionOnCommentCategoryNote.ToString(),
                new InjectionConstructor(constructorArguments));
            container.RegisterType<IActivityResponseBuilder, ReactionOnCommentMovieResponseBuilder>(ActivityModelType.ReactionOnCommentMovie.ToString(),
                new InjectionConstructor(constructorArguments));
            container.RegisterType<IActivityResponseBuilder, ReactionOnCommentRoleNoteResponseBuilder>(ActivityModelType.ReactionOnCommentRoleNote.ToString(),
                new InjectionConstructor(constructorArguments));

            #endregion
            #region Activity update comment


            // Each comment and reaction updater is built through its constructor taking one
            // UserConversations, resolved from the container.
            container.RegisterType<ICommentOnMovieUpdater, CommentOnMovieUpdater>
                (new InjectionConstructor(new ResolvedParameter<UserConversations>()));
            container.RegisterType<ICommentOnCategoryNoteUpdater, CommentOnCategoryNoteUpdater>
                (new InjectionConstructor(new ResolvedParameter<UserConversations>()));
            container.RegisterType<IReactionOnCommentCategoryUpdater, ReactionOnCommentCategoryUpdater>
                (new InjectionConstructor(new ResolvedParameter<UserConversations>()));
            container.RegisterType<ICommentOnRoleNoteUpdater, CommentOnRoleNoteUpdater>
            (new InjectionConstructor(new ResolvedParameter<UserConversations>()));

            container.RegisterType<IReactionOnCommentRoleNoteUpdater, ReactionOnCommentRoleNoteUpdater>
            (new InjectionConstructor(new ResolvedParameter<UserConversations>()));

            #endregion

            // Default transient mapping for the activity factory whose Create hands out
            // ActivityData records.
            container.RegisterType<Datas.CollectionFactories.Activities.IActivityFactory, ActivityFactory>();
            // The liked-movie adder and updater are both built through a constructor taking a
            // UserConversations resolved from the container.
            container.RegisterType<IMovieLikedAdderProvider, MovieLikedAdderProvider>(
                new InjectionConstructor(new ResolvedParameter<UserConversations>()));
            container.RegisterType<IMovieLikedUpdater, MovieLikedUpdater>(
                new InjectionConstructor(new ResolvedParameter<UserConversations>()));

            #region Item Liked Finder
            // RoleLikedFinder and MovieItemLikedFinder are each registered twice under different
            // names with different constructors: a name starting with Identifier picks the
            // constructor taking a string, one starting with User picks the constructor taking
            // UserConversations. For example, resolving IItemLikedFinder with "UserRoleLiked"
            // builds a RoleLikedFinder through its UserConversations constructor.
            container.RegisterType<IItemLikedFinder, RoleLikedFinder>(ItemLikedFinderType.IdentifierRoleLiked.ToString(),
                        new InjectionConstructor(new ResolvedParameter<string>()));
            container.RegisterType<IItemLikedFinder, RoleLikedFinder>(ItemLikedFinderType.UserRoleLiked.ToString(),
                        new InjectionConstructor(new ResolvedParameter<UserConversations>()));
            container.RegisterType<IItemLikedFinder, MovieItemLikedFinder>(ItemLikedFinderType.IdentifierMovieItem.ToString(),
                        new InjectionConstructor(new ResolvedParameter<string>()));

            container.RegisterType<IItemLikedFinder, MovieItemLikedFinder>(ItemLikedFinderType.UserMovieItem.ToString(),
                        new InjectionConstructor(new ResolvedParameter<UserConversations>()));
            #endregion

            #region Factory

            // Plain transient mappings for the liked-item, role, evaluation and liked-movie
            // factories.
            container.RegisterType<IMovieItemLikedFactory, MovieItemLikedFactory>();
            container.RegisterType<IRoleLikedFactory, RoleLikedFactory>();
            container.RegisterType<IEvaluateItemFactory, EvaluateItemFactory>();
            container.RegisterType<IMovieLikedFactory, MovieLikedFactory>();

            #endregion

            #region Note

            // LocalCommentProvider is built through its constructor taking an ICommentables
            // resolved from the container.
            container.RegisterType<ILocalCommentProvider, LocalCommentProvider>(
                new InjectionConstructor(new ResolvedParameter<ICommentables>()));
            container.RegisterType<ICommentFactory, CommentFactory>();
            container.RegisterType<ILikeFactory, LikeFactory>();
            container.RegisterType<IElementLikeBuilder, ElementLikeBuilder>();
            container.RegisterType<IElementCommentBuilder, ElementCommentBuilder>();
            // Both noters are built through a two-string constructor; the MovieElementNoterType
            // name selects the class, so "Actor" yields MovieActorNoter and "Category" yields
            // MovieCategoryNoter.
            container.RegisterType<IMovieElementNoter, MovieActorNoter>(MovieElementNoterType.Actor.ToString(),
                new InjectionConstructor(new ResolvedParameter<string>(),
                                        new ResolvedParameter<string>()));

            container.RegisterType<IMovieElementNoter, MovieCategoryNoter>(MovieElementNoterType.Category.ToString(),
                new InjectionConstructor(new ResolvedParameter<string>(),
                                        new ResolvedParameter<string>()));
            #endregion

            #region Updater
            // Comment handlers and likers are keyed by the entity names Movie, Person and Series
            // from their own enums, giving each of those entities one handler and one liker.
            container.RegisterType<IEntityCommentHandler, MovieCommentHandler>
                (EntityCommentHandlerType.Movie.ToString());

            container.RegisterType<IEntityCommentHandler, PersonCommentHandler>
                (EntityCommentHandlerType.Person.ToString());

            container.RegisterType<IEntityCommentHandler, SeriesCommentHandler>
                (EntityCommentHandlerType.Series.ToString());
            container.RegisterType<IEntityLiker, MovieLiker>(EntityLikerType.Movie.ToString());
            container.RegisterType<IEntityLiker, PersonLiker>(EntityLikerType.Person.ToString());

            container.RegisterType<IEntityLiker, SeriesLiker>(EntityLikerType.Series.ToString());

            #endregion
            #region Provider

            container.RegisterType<IMoviesProvider, MoviesProvider>();
            #endregion

            #region Validators

            // Validators are keyed by ValidatorType names, so "Email" yields EmailValidator and
            // "PhoneNumber" yields PhoneNumberValidator.
            container.RegisterType<IValidator, EmailValidator>(Evrifen.Service.Utilities.ValidatorType.Email.ToString());
            container.RegisterType<IValidator, PhoneNumberValidator>(Evrifen.Service.Utilities.ValidatorType.PhoneNumber.ToString());
            #endregion

            #region UserInvitationsManager
            container.RegisterType<IUserInvitationsManager, UserInvitationsManager>();
            #endregion

            #region User Updater
            container.RegisterType<IUserUpdater, UserUpdater>();
            #endregion

            #region MoviesProviders

            // Two scheduled providers share one interface; the MoviesScheduledProviderType name,
            // AlwaysProjected or ThisWeek, picks which one is built.
            container.RegisterType<IMoviesScheduledProvider, MoviesAlwaysProjectedProvider>
                (MoviesScheduledProviderType.AlwaysProjected.ToString());
            container.RegisterType<IMoviesScheduledProvider, MoviesThisWeekProvider>
                (MoviesScheduledProviderType.ThisWeek.ToString());

            #endregion

            #region Users
            container.RegisterType<IUserProvider, UserProvider>();

            #endregion

            #region Pertinences
            container.RegisterType<IPertinenceUserForMovie, PertinenceUserForMovie>();

            #endregion

            #region Classifier

            container.RegisterType<ILevelItemSearchableClassifier, LevelItemSearchableClassifier>();

            #endregion
            #region Toolkit

            container.RegisterType<IPersonProfilPhotoPropagerFactory,
                                    PersonProfilPhotoPropagerFactory>();

            #endregion
            #region award

            // ContainerControlledLifetimeManager keeps one AwardClassification per container, so
            // every resolve returns the same instance; since the container itself is created once,
            // that instance is shared across the process.
            container.RegisterType<IAwardClassification, AwardClassification>(new ContainerControlledLifetimeManager());
            #endregion
            #region Search
            // Searcher factories are keyed by SearcherType names, so "Global", "Movie" or "Person"
            // picks the matching factory.
            container.RegisterType<ISearcherFactory, GlobalSearcherFactory>(SearcherType.Global.ToString());
            container.RegisterType<ISearcherFactory, MoviesSearcherFactory>(SearcherType.Movie.ToString());
            container.RegisterType<ISearcherFactory, PersonsSearcherFactory>(SearcherType.Person.ToString());
            #endregion
        }
    }
}
